using System.Xml.Serialization;
using Settings;
using UnityEngine;

public class GUIWWWLevelLoading : MonoBehaviour
{
	string levelName;
	string carName;
	string debug;
	/// <summary>
	/// True so the first OnGUI starts loading.
	/// </summary>
	bool autoLoad = true;
	bool showSettings;
	
	void Awake()
	{
		// The handler is removed in OnDestroy, and this object destroys itself once loading calls
		// back.
		GameManager.Instance.LevelPreload += LoadCarWWW;
		levelName = GameSettings.Instance.loadedLevelSettings.LevelName;
	}
	
	void OnDestroy()
	{
		GameManager.Instance.LevelPreload -= LoadCarWWW;
	}
	
	void CheckAuto()
	{
		// Cleared before loading so later OnGUI calls do not start it again.
		autoLoad = false;
		GameManager.Instance.LoadLevel();
		LoadCarWWW();
	}
	
	void OnGUI ()
	{
		if(autoLoad)
			CheckAuto();
	}
	
	void LoadCar()
	{
	}
	
	void LoadCarWWW()
	{
    	Screen.showCursor = DeviceTest.IsWebPlayerRuntime;
    	
		string path = levelName;

    	if(DeviceTest.IsPCStandalone)
    	{
   			// For example, level "A" becomes "0_Levels/A/A.unity3d". On other platforms the bare
   			// level name is used.
   			path = "0_Levels/" + path + "/" + path + ".unity3d";
    	}
		
		Debug.Log("GUIWWWLevelLoading: loading " + path + " from " + GameManager.Instance.levelURL);
		GameManager.Instance.LoadLevelWWW(path, CallbackCar);
	}
	
	void CallbackCar(string error)
	{
	Camera.main.transform.position = new Vector3(-19.79286f, 3025.599f, 68.75128f);

		LoadSettingsOnceNotForced();
		SetCarSettings();

		
		// Destroying this object also unsubscribes it from LevelPreload.
		Destroy(gameObject);
	}
	
	void LoadSettingsOnce()
	{
	}
	
	/// <summary>
	/// The level is loaded once more, from what the download left (the downloaded file where it
	/// came): the preloads no longer download it, and the first OnGUI no longer starts it.
	/// </summary>
	void LoadSettingsOnceNotForced()
	{
		autoLoad = false;
		GameManager.Instance.LevelPreload -= LoadCarWWW;
		GameManager.Instance.LoadLevel();
	}

	
	void SetCarSettings()
	{
		Callback("");
	}

	
	void Callback(string error)
	{}
}
