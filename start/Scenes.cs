// The scene builders: what each scene of the game holds (objects, components, inspector values).
// No game logic lives here.
using UnityEngine;

namespace Start
{
	public static class Scenes
	{
		/// <summary>The scene the game starts with.</summary>
		public const string First = "Init";

		public static void Register()
		{
			Engine.RegisterScene("Init", Init);
			Engine.RegisterScene("MainMenu", MainMenu);
		}

		static GameObject MainCamera()
		{
			GameObject camera = new GameObject("Main Camera");
			camera.tag = "MainCamera";
			camera.transform.position = new Vector3(0, 0, -10);
			camera.AddComponent<Camera>();
			return camera;
		}

		/// <summary>The boot scene: the plugin manager, the application's initialisation and the load of the menu.</summary>
		static void Init()
		{
			MainCamera();

			GameObject pluginManager = new GameObject("PluginManager");
			pluginManager.AddComponent<DontDestroyOnLoad>();
			P31PluginManager manager = pluginManager.AddComponent<P31PluginManager>();
			manager.AppId = "-1";
			manager.StoreType = Config.StoreType.GOOGLE;

			GameObject initialization = new GameObject("ApplicationInitialization");
			initialization.AddComponent<ApplicationInitialization>();
			initialization.AddComponent<LoadSceneAfterInit>().sceneName = "MainMenu";
		}

		static void MainMenu()
		{
			MainCamera();
		}
	}
}
