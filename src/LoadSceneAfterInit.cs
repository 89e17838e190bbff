/*
 * Begins an asynchronous load of sceneName when ApplicationInitialization raises InitializedEvent;
 * the handler is detached again on destroy.
 */
using UnityEngine;

public class LoadSceneAfterInit : MonoBehaviour
{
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
