using UnityEngine;

/// <summary>
/// Fades a sprite of its menu with AnimMaster when the menu first shows: from the alpha the sprite
/// has to toAlpha, over time (AnimMaster's units, counted down by AnimMaster.coroutineSpeed).
/// </summary>
public class MenuFade : MonoBehaviour
{
	public GameObject target;
	public float toAlpha = 1;
	public float time = 100;

	void Start ()
	{
		AnimMaster.FadeTo (target, toAlpha, time);
	}
}
