using UnityEngine;
using System;
using System.Collections.Generic;
using Settings;

public class PlayerInput : MonoBehaviour
{
	/// <summary>
	/// How the player steers: the on-screen controls, or by tilting the device.
	/// </summary>
	public enum InputMethod
	{
		TouchInput,
		TiltInput,
	}

	/// <summary>
	/// The forward/back, left/right, special (hand brake) and clutch input of one moment.
	/// </summary>
	public struct PlayerInputVector
	{
		public float forwardBackInput;
		public float leftRightInput;
		public float specialInput;
		public float clutchInput;
	}
	
	private float steeringSensitivity;
	
	/// <summary>
	/// Sensitivity is clamped to the range 0..3.
	/// </summary>
	public static float minSteerSensitivity = 0;
	public static float maxSteerSensitivity = 3;
	
	Dictionary<string, InputControll> controlls;
	
	/// <summary>
	/// Seconds, default 5.
	/// </summary>
	public float inputTimeout = 5f;
	
	static PlayerInput instance;

	/// <summary>
	/// The player input of the loaded scene, found on first use.
	/// </summary>
	public static PlayerInput Instance
	{
		get
		{
			if (instance == null)
				instance = FindObjectOfType<PlayerInput>();
			return instance;
		}
	}
	
	/// <summary>
	/// The saved steering type (PrefNamesInt.SteeringType), read when the input wakes.
	/// </summary>
	public InputMethod InputType { get; set; }

	float remoteSteer = 0;
	float remoteThrottle = 0;
	float remoteBrakes = 0;
	float remoteHandBrake = 0;
	
	float remoteCyclicUpDown = 0;
	float remoteCyclicLeftRight = 0;
	
	float remoteTailRotor = 0;
	
	InputControll throttle;  
	InputControll brakes;       
	InputControll handBrake;
	InputControll steer;
	
	InputControll tailRotor;
	InputControll cyclicUpDown;
	InputControll cyclicLeftRight;
	
	bool useRemote;
	bool isEnabled;
	
	public enum InputActions
	{
		GearUp,
		GearDown,
		Handbrake,
		Engine,
	}
	
	public event Action<float> SteerInputRegistered;
	public event Action<InputActions, object[]> ActionInputRegistered;
	public event Action InputSettingsLoaded;
	
	void Awake()
	{
		instance = this;
		controlls = new Dictionary<string, InputControll>();
		InputType = (InputMethod)PlayerPrefs.GetInt(PrefNamesInt.SteeringType.ToString(), (int)InputMethod.TouchInput);
		Debug.Log("PlayerInput: " + InputType);
	}

	/// <summary>
	/// Tilting steers when the player chose it: the device's sideways acceleration, one g for a full turn.
	/// </summary>
	void Update()
	{
		if (InputType == InputMethod.TiltInput)
			this.remoteSteer = Mathf.Clamp(Input.acceleration.x, -1, 1);
	}

	/// <summary>
	/// Throttle less brakes is the forward/back input; the steering and the tail rotor both turn.
	/// </summary>
	public PlayerInputVector GetPlayerInputVector()
	{
		PlayerInputVector vector = new PlayerInputVector();
		vector.forwardBackInput = Mathf.Clamp(this.remoteThrottle - this.remoteBrakes, -1, 1);
		vector.leftRightInput = Mathf.Clamp(this.remoteSteer + this.remoteTailRotor, -1, 1);
		vector.specialInput = this.remoteHandBrake;
		return vector;
	}

	public bool IsInputRegistered(InputActions action)
	{
		return controlls.ContainsKey(action.ToString());
	}

	public InputControll GetInput(InputActions action)
	{
		return controlls[action.ToString()];
	}

	/// <summary>
	/// A control sets the axis it is for, by the name InputControll.Input gives it.
	/// </summary>
	public void ControllSet(string axis, float value)
	{
		if (axis == InputControll.Input.current.throttle)
			Throttle = value;
	}

	public bool UseRemote
	{
		set
		{
			this.useRemote = value;
		}
	}
	
	public bool ManualReverse
	{
		set
		{
		}
	}
	
	public float SteeringSensitivity
	{
		set
		{
			// For example, 5 becomes 3 and -1 becomes 0. Every set also logs the requested and
			// clamped values.
			this.steeringSensitivity = Mathf.Max(minSteerSensitivity,
				Mathf.Min(maxSteerSensitivity, value));
			
			Debug.LogWarning(value + " / " + this.steeringSensitivity);
		}
	}

	public float Steer
	{
		get { return this.remoteSteer; }
		set
		{
			// Steering accumulates rather than replacing. For example, value 1, fixedDeltaTime
			// 0.02 and sensitivity 2 add 0.04; sensitivity 0 steers nothing.
			this.remoteSteer += value * Time.fixedDeltaTime * 
				this.steeringSensitivity;
		}
	}

	public float Throttle 
	{
		get { return this.remoteThrottle; }
		set
		{
			// Throttle and the other axes below replace the stored value instead of adding to it.
			this.remoteThrottle = value;
		}
	}
    public float Brakes
	{
		get { return this.remoteBrakes; }
		set
		{
			this.remoteBrakes = value;
		}
	}
	
	public float HandBrake
	{
		get { return this.remoteHandBrake; }
		set
		{
			this.remoteHandBrake = value;
		}
	}
	
	public float CyclicUpDown
	{
		set
		{
			this.remoteCyclicUpDown = value;
		}
	}
	
	public float CyclicLeftRight
	{
		set
		{
			this.remoteCyclicLeftRight = value;
		}
	}
	
	public float TailRotor
	{
		set
		{
			this.remoteTailRotor = value;
		}
	}
	
	public bool IsEnabled
	{
		set
		{
			this.isEnabled = value;
		}
	}
}
