/*
 * Returns a new platform plugin manager for where the app runs, testing the editor first, then
 * Android on the Amazon store, plain Android, BlackBerry, Windows Phone and iOS, and taking the
 * first that matches; any other platform gets null.
 */
using UnityEngine;

/// <summary>
/// Creates the platform plugin manager for the platform the app runs on; null where the build has
/// none.
/// </summary>
public static class PluginFactory
{
	public static IPlatformPluginManager GetInstance()
	{
		if (Application.isEditor)
		{
			PluginHelper.DLog("PluginFactory: EditorPluginManager for " + Application.platform);
			return Create<EditorPluginManager>();
		}
		// This test must stay above the plain Android one, or Amazon builds would get the Android
		// manager.
		if (Application.platform == RuntimePlatform.Android && PluginManager.Instance().StoreType == Config.StoreType.AMAZON)
		{
			PluginHelper.DLog("PluginFactory: AmazonPluginManager");
			return Create<AmazonPluginManager>();
		}
		if (Application.platform == RuntimePlatform.Android)
		{
			PluginHelper.DLog("PluginFactory: AndroidPluginManager");
			return Create<AndroidPluginManager>();
		}
		if (Application.platform == RuntimePlatform.BlackBerryPlayer)
		{
			PluginHelper.DLog("PluginFactory: BlackBerryPluginManager");
			return Create<BlackBerryPluginManager>();
		}
		if (Application.platform == RuntimePlatform.WP8Player)
		{
			PluginHelper.DLog("PluginFactory: WPPluginManager");
			return Create<WPPluginManager>();
		}
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			PluginHelper.DLog("PluginFactory: IosPluginManager");
			return Create<IosPluginManager>();
		}
		PluginHelper.DLog("PluginFactory: no plugin manager for " + Application.platform);
		return null;
	}

	private static T Create<T>() where T : PlatformPluginManager
	{
		GameObject managerObject = new GameObject(typeof(T).Name);
		// Each call makes a new object kept across scene loads, so two calls give two managers.
		Object.DontDestroyOnLoad(managerObject);
		return managerObject.AddComponent<T>();
	}
}
