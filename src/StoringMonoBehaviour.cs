/*
 * Keeps the object's transform, collider, renderer and rigidbody in fields, filled on Awake and on
 * an editor Reset. A component the object lacks leaves its field null.
 */
using UnityEngine;

public class StoringMonoBehaviour : MonoBehaviour
{
	/// <summary>
	/// Hides the inherited transform property, so reads through this type use the stored field.
	/// </summary>
	[HideInInspector]
	public Transform transform;
	[HideInInspector]
	public new Collider collider;
	[HideInInspector]
	public new Renderer renderer;
	[HideInInspector]
	public new Rigidbody rigidbody;

	protected virtual void Reset ()
	{
		InitMonoBehaviourVariables ();
	}

	protected virtual void Awake ()
	{
		InitMonoBehaviourVariables ();
	}

	void InitMonoBehaviourVariables ()
	{
		transform = base.transform;
		collider = GetComponent<Collider> ();
		renderer = GetComponent<Renderer> ();
		rigidbody = GetComponent<Rigidbody> ();
	}
}
