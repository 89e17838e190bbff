using UnityEngine;

/// <summary>
/// Cube test car driven by its controller's inputs.
/// </summary>
public class CubeCar : MonoBehaviour {
    public float maxForwardForce;
    public float maxSteerForce;
    private CubeCarController controller;

    private void Start () {
        controller = GetComponent<CubeCarController>();
    }

    /// <summary>
    /// Throttle less brakes pushes the cube forwards, the steering turns it.
    /// </summary>
    private void FixedUpdate () {
        rigidbody.AddRelativeForce(Vector3.forward * (controller.throttle - controller.breaks) * maxForwardForce);
        transform.Rotate(new Vector3(0, controller.steer * maxSteerForce * Time.fixedDeltaTime * Time.timeScale, 0));
    }
}
