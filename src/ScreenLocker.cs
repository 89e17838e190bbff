using UnityEngine;

/// <summary>
/// Locks the touches while a scene loads; the loaded scene unlocks them.
/// </summary>
public class ScreenLocker : MonoBehaviour
{
	public bool IsLocked { get; private set; }

	public void Lock()
	{
		IsLocked = true;
	}

	public void Unlock()
	{
		IsLocked = false;
	}

	void OnLevelWasLoaded(int level)
	{
		IsLocked = false;
	}
}
