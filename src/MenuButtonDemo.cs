/*
 * Its OnGUI runs no code, so the component draws nothing.
 */
using UnityEngine;

public class MenuButtonDemo : MonoBehaviour
{
	void OnGUI ()
	{
	}
}
