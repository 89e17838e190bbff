using UnityEngine;

public class PauseManager : MonoBehaviour
{
	public string menuName;

	void Start ()
	{
	}

	void Update ()
	{
	}

	/// <summary>
	/// pause is true when the app enters the background and false when it resumes.
	/// </summary>
	void OnApplicationPause (bool pause)
	{
	}

	protected virtual void HandleMenuManagerInstanceMenuOpen (Menu obj)
	{
        
	}

	protected virtual void HandleMenuManagerInstanceMenuClose (Menu obj)
	{
	}
}
