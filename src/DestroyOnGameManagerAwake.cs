using UnityEngine;

public class DestroyOnGameManagerAwake : MonoBehaviour
{
	void Awake ()
	{
		GameManager.InstanceInit += HandleGameManagerAwake;
	}

	/// <summary>
	/// Unity calls OnDestroy only for objects that were active at some point.
	/// </summary>
	private void OnDestroy ()
	{
		GameManager.InstanceInit -= HandleGameManagerAwake;
	}

	void HandleGameManagerAwake ()
	{
		Destroy (gameObject);
	}
}
