// Stand-in for the vehicle-physics package (outside code that can't be had): a car controller
// that turns the input of GetInput into rigidbody motion (throttle accelerates, brake slows,
// steer turns while moving), and the drivetrain, sound, dynamics, wheel and axle parts the car
// holds. Plain; no tyres, gears or engine model, so the tyre modifiers' rules are not called.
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

	/// <summary>An input action (a gear, the engine) for the gearbox and engine, which this stand-in does not model.</summary>
	protected virtual void InputHandlerPressed(System.Enum action) { }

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

/// <summary>The car's dynamics: its velocity in its own frame and the surfaces it knows.</summary>
public class CarDynamics : MonoBehaviour
{
	public enum SurfaceType { Normal }

	public Vector3 LocalVelocity
	{
		get
		{
			Rigidbody body = GetComponent<Rigidbody>();
			return body == null ? Vector3.zero : transform.InverseTransformDirection(body.velocity);
		}
	}
}

/// <summary>A rule that changes the tyres' centre of gravity, torque and grip; the tyre model that calls it is not here.</summary>
public abstract class Modifier : MonoBehaviour
{
	protected abstract void COGHelper(out float COGYShift, float absLateralSlip, float strength);
	protected abstract void TorqueHelper(out float torque, float absLateralSlip, float lateralSlip, float strength);
	protected abstract void GripHelper(out float gripSlip, out float gripVelo, float absLateralSlip, float strength);
	protected abstract void ResetParameters();
}

/// <summary>One wheel of the car; the scripts only hold it.</summary>
public class Wheel : MonoBehaviour
{
}

/// <summary>A pair of wheels.</summary>
public class Axle : Object
{
	public Wheel wheelLeft;
	public Wheel wheelRight;
}

/// <summary>The steering wheel's force feedback; the scripts only hold it.</summary>
public class ForceFeedback : MonoBehaviour
{
}
