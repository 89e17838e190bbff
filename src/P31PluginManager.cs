using UnityEngine;

/// <summary>
/// The plugin manager object of the first scene: it holds the app's store settings in the
/// inspector and starts the plugin manager once every object of the scene is awake.
/// </summary>
public class P31PluginManager : PluginManager
{
	private static P31PluginManager instance;

	public static new PluginManager Instance
	{
		get { return instance; }
	}

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		StartPluginManager();
	}
}
