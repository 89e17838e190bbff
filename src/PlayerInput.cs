using UnityEngine;
using System;
using System.Collections.Generic;
using Settings;

public class PlayerInput : MonoBehaviour
{
	private delegate float InputMethod();
	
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
			// 0.02 and sensitivity 2 add 0.01.
			this.remoteSteer += value * Time.fixedDeltaTime * 
				(1 / this.steeringSensitivity);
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
