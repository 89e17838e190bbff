/*
 * Each frame copies the Throttle, Brake and Steering axes into fields that CubeCar reads in
 * FixedUpdate.
 */
using UnityEngine;

public class CubeCarController : MonoBehaviour {
    public float throttle;
    public float breaks;
    public float steer;

    private void Update () {
        throttle = Input.GetAxis("Throttle");
        breaks = Input.GetAxis("Brake");
        steer = Input.GetAxis("Steering");
    }
}
