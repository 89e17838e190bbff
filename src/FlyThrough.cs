/*
 * Mouse X turns the object about y at 90 degrees per second per axis unit, and the Horizontal and
 * Vertical axes move it in its own frame at 50 units per second.
 */
using UnityEngine;

public class FlyThrough : MonoBehaviour {
    float lookSpeed = 90f;
    float moveSpeed = 50f;
    private float rotationX;
    private float rotationY;

    void Update () {
        rotationY += Input.GetAxis("Mouse Y") * lookSpeed * Time.deltaTime;
        rotationX -= Input.GetAxis("Mouse X") * lookSpeed * Time.deltaTime;
        transform.eulerAngles = new Vector3(0, rotationX, 0);

        transform.Translate(Input.GetAxis("Horizontal") * moveSpeed * Time.deltaTime, 0, Input.GetAxis("Vertical") * moveSpeed * Time.deltaTime);
    }
}
