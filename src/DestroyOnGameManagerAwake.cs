/*
 * Destroys its own game object as soon as the game manager raises InstanceInit, and detaches the
 * handler when destroyed.
 */
using UnityEngine;

public class DestroyOnGameManagerAwake : MonoBehaviour
{
	void Awake ()
	{
		GameManager.InstanceInit += HandleGameManagerAwake;
	}

	private void OnDestroy ()
	{
		GameManager.InstanceInit -= HandleGameManagerAwake;
	}

	void HandleGameManagerAwake ()
	{
		Destroy (gameObject);
	}
}
