using UnityEngine;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using PlayerPrefs = PMPlayerPrefs;

public class PMSerializer
{
	public static BinaryFormatter bf = new BinaryFormatter();

	/// <summary>
	/// A .NET app refuses BinaryFormatter unless the switch allows it; the project's property sets
	/// it only in its own runtime config, so it is set here for the app that runs these scripts.
	/// </summary>
	static PMSerializer()
	{
		System.AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
	}

	/// <summary>
	/// Saves to local player prefs.
	/// </summary>
	/// <param name="prefKey">Pref key.</param>
	/// <param name="serializableObject">Serializable object.</param>
	public static void SaveToPrefs<T>(string prefKey, T serializableObject)
	{
		MemoryStream o = new MemoryStream();
		bf.Serialize(o, serializableObject);
		// Prefs store strings, so the binary data is kept as Base64.
		string objectWeb = System.Convert.ToBase64String(o.GetBuffer());
		PlayerPrefs.SetString(prefKey, objectWeb);                        
	}

	/// <summary>
	/// Loads from local player prefs what SaveToPrefs saved; null where the key holds nothing.
	/// </summary>
	/// <param name="prefKey">Pref key.</param>
	public static object LoadFromLocalPlayerPrefs(string prefKey)
	{
		string objectWeb = PlayerPrefs.GetString(prefKey);
		if (objectWeb == "")
		{
			return null;
		}
		MemoryStream i = new MemoryStream(System.Convert.FromBase64String(objectWeb));
		return bf.Deserialize(i);
	}


}
