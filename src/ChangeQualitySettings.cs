using UnityEngine;

public class ChangeQualitySettings : MonoBehaviour
{
	/// <summary>
	/// Start runs once, after the Awake calls of objects in the loaded scene.
	/// </summary>
	void Start ()
	{
	}
}
