// Stand-in for the vehicle-physics package (outside code that can't be had): a car controller
// that turns the input of GetInput into rigidbody motion (throttle accelerates, brake slows,
// steer turns while moving), and the drivetrain and sound parts the car holds. Plain; no tyres,
// gears or engine model.
using UnityEngine;

public abstract class CarController : MonoBehaviour
{
	public float acceleration = 8f;
	public float brakeDeceleration = 15f;
	public float maxSpeed = 30f;
	public float steerDegreesPerSecond = 60f;
	public float brakeLightsIntensity;

	/// <summary>The forward speed in metres a second.</summary>
	public float Speed { get; private set; }

	protected virtual void Start() { }

	protected abstract void GetInput(out float throttleInput, out float brakeInput, out float steerInput, out float handbrakeInput, out float clutchInput, out bool startEngineInput, out int targetGear);

	protected virtual void FixedUpdate()
	{
		float throttle, brake, steer, handbrake, clutch;
		bool startEngine;
		int gear;
		GetInput(out throttle, out brake, out steer, out handbrake, out clutch, out startEngine, out gear);
		float dt = Time.fixedDeltaTime * Time.timeScale;
		float slow = Mathf.Max(brake, handbrake) * brakeDeceleration * dt;
		Speed = Mathf.Clamp(Speed + throttle * acceleration * dt, -maxSpeed / 4, maxSpeed);
		Speed = Mathf.MoveTowards(Speed, 0, slow);
		brakeLightsIntensity = Mathf.Max(brake, handbrake);
		if (Mathf.Abs(Speed) > 0.01f)
			transform.Rotate(new Vector3(0, steer * steerDegreesPerSecond * dt, 0));
		Rigidbody body = GetComponent<Rigidbody>();
		if (body != null) body.velocity = transform.forward * Speed;
	}
}

/// <summary>The gearbox and engine of the car; the scripts only hold it.</summary>
public class Drivetrain : MonoBehaviour
{
}

/// <summary>The engine sounds of the car; the scripts only hold it.</summary>
public class SoundController : MonoBehaviour
{
}
