using UnityEngine;

public class LoadSceneAfterInit : MonoBehaviour
{
	/// <summary>
	/// A plain string, so renaming the scene means updating this field by hand.
	/// </summary>
	public string sceneName;

	void Awake ()
	{
		ApplicationInitialization.InitializedEvent += LoadScene;
	}

	private void OnDestroy ()
	{
		ApplicationInitialization.InitializedEvent -= LoadScene;
	}

	private void LoadScene ()
	{
		UnitySceneManager.LoadUnitySceneAsync(sceneName);
	}
}
