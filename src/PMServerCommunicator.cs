using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The plugin manager's downloader: it fetches a URL and answers with the download, the WWW that
/// holds it, through the success or the fail callback.
/// </summary>
public class PMServerCommunicator : MonoBehaviour
{
	private static PMServerCommunicator instance;

	/// <summary>
	/// The one communicator, on its own object kept across scenes, made when it is first asked for.
	/// </summary>
	public static PMServerCommunicator main
	{
		get
		{
			if (instance == null)
			{
				instance = new GameObject("PMServerCommunicator").AddComponent<PMServerCommunicator>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}

	public void DownloadResource(string url, string tag, PMNResourceType type, Action<PMDownloadedResource> onComplete, Action<PMDownloadedResource> onFail)
	{
		StartCoroutine(Download(url, tag, type, onComplete, onFail));
	}

	private IEnumerator Download(string url, string tag, PMNResourceType type, Action<PMDownloadedResource> onComplete, Action<PMDownloadedResource> onFail)
	{
		PMDownloadedResource res = new PMDownloadedResource();
		res.type = type;
		res.tag = tag;
		res.url = url;
		res.www = new WWW(url);
		yield return res.www;
		if (res.www.error == null)
		{
			onComplete(res);
		}
		else
		{
			Debug.Log("PMServerCommunicator: " + url + " failed: " + res.www.error);
			onFail(res);
		}
	}
}
