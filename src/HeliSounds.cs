/*
 * Holds an engine force value and references to a helicopter controller and object; its Awake,
 * Start and Update run no code.
 */
using UnityEngine;

public class HeliSounds : MonoBehaviour 
{
	#region VARIABLES
	private float _heliEngineForceValue;

	private HeliController _heliController;
	private GameObject	_heli;
	#endregion

	void Awake()
	{}

	void Start()
	{}

	void Update () 
	{}
}
