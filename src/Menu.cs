using UnityEngine;

/// <summary>
/// A menu screen.
/// </summary>
public class Menu : MonoBehaviour
{
	/// <summary>
	/// The time scale while a menu is open.
	/// </summary>
	public static float MenuTimeScale = 1.0f;

	public MenuType type;
}
