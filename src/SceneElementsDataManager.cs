/*
 * Static entry points save, load and delete a scene by name, each paired with a private instance
 * method. The class also declares a static readonly instance field and the scene data path and
 * extension.
 */
using System.Xml.Serialization;
using UnityEngine;

public class SceneElementsDataManager
{
	#region Singleton

	private static readonly SceneElementsDataManager instance = null;

	#endregion

	private string sceneDataPath;
	private string sceneFileExtension;

	public static void SaveScene (string sceneName)
	{
	}

	private void SaveSceneData (string sceneName)
	{
	}

	public static void LoadScene (string sceneName)
	{
	}

	private void Load (string sceneName)
	{
	}

	public void ClearSceneElements ()
	{
	}

	public static void DeleteScene (string sceneName)
	{
	}

	private void Delete (string sceneName)
	{
	}
}
