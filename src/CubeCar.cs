using UnityEngine;

/// <summary>
/// Cube test car driven by its controller's inputs.
/// </summary>
public class CubeCar : MonoBehaviour {
    public float maxForwardForce;
    public float maxSteerForce;
    private CubeCarController controller;

    private void Start () {
    }

    private void FixedUpdate () {
    }
}
