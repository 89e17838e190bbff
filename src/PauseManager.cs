/*
 * Opens the named pause menu when the app is paused and closes it on resume. The menu manager's
 * open and close events then pause and unpause the level, whatever opened or closed that menu.
 */
using UnityEngine;

public class PauseManager : MonoBehaviour
{
	public string menuName;

	void Start ()
	{
		MenuManager.InstanceMenuOpen += HandleMenuManagerInstanceMenuOpen;
		MenuManager.InstanceMenuClose += HandleMenuManagerInstanceMenuClose;
	}

	void OnDestroy ()
	{
		MenuManager.InstanceMenuOpen -= HandleMenuManagerInstanceMenuOpen;
		MenuManager.InstanceMenuClose -= HandleMenuManagerInstanceMenuClose;
	}

	void Update ()
	{
	}

	void OnApplicationPause (bool pause)
	{
		if (pause)
			MenuManager.Instance.OpenMenuOnTop (menuName);
		else
			MenuManager.Instance.CloseMenu (menuName);
	}

	/// <summary>
	/// The game pauses while the pause menu is open.
	/// </summary>
	protected virtual void HandleMenuManagerInstanceMenuOpen (Menu menu)
	{
		// Menus are matched by name, so opening or closing any other menu leaves the pause state
		// alone.
		if (menu.name == menuName)
			GameManager.Instance.PauseLevel (true);
	}

	protected virtual void HandleMenuManagerInstanceMenuClose (Menu menu)
	{
		if (menu.name == menuName)
			GameManager.Instance.PauseLevel (false);
	}
}
