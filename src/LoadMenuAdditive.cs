using UnityEngine;

public class LoadMenuAdditive : MonoBehaviour
{
	/// <summary>
	/// Start runs after Awake has run on the objects in the scene.
	/// </summary>
	void Start ()
	{
	}
}
