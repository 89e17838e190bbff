using UnityEngine;

public class MenuButtonDemo : MonoBehaviour
{
	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event, so any work here repeats.
	/// </summary>
	void OnGUI ()
	{
	}
}
