using UnityEngine;

public class DestroyOnGameManagerAwake : MonoBehaviour
{
	void Awake ()
	{
	}

	/// <summary>
	/// Unity calls OnDestroy only for objects that were active at some point.
	/// </summary>
	private void OnDestroy ()
	{
	}

	void HandleGameManagerAwake ()
	{
	}
}
