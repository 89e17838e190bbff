using UnityEngine;

/// <summary>
/// The one component of type T: the one in the scene, or a new one on its own object that
/// survives scene loads.
/// </summary>
public static class Singleton<T> where T : Component
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
				instance = Object.FindObjectOfType<T>();
			if (instance == null)
			{
				GameObject singletonObject = new GameObject(typeof(T).Name);
				Object.DontDestroyOnLoad(singletonObject);
				instance = singletonObject.AddComponent<T>();
			}
			return instance;
		}
	}
}
