/*
 * Declares settings for moving, showing and hiding a GUI object: speed, local or world position,
 * delta mode, hiding or animating on awake, disabling after hiding and a 3D flag. It also has a
 * show flag hidden from the Inspector. Its methods run no code.
 */
using UnityEngine;

public class GuiTranslateObject : MonoBehaviour
{
	#region VARIABLES
	public bool 		useLocalPos					= false;
	public float 		speed						= 1f;
	public bool 		delta						= false;
	public bool 		hideAtAwake					= false;
	public bool 		showAnimAtAwake				= false;
	public bool			disableObjectAfterHide		= false;
	public bool			is3D;
	
	[HideInInspector] public bool	show = false;
	
	private Transform trans;
	private float tmpTime;
	private float deltaTime;
	private bool awaked = false;
	#endregion
	
	
	void Awake()
	{
	}

	public void TranslateObject (Vector3 del)
	{
	}

	public void Show()
	{
	}

	public void Hide()
	{
	}
	
	void Update () 
	{
	}
	
	public void FixShowPos()
	{
	}
}
