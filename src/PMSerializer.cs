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
		MemoryStream stream = new MemoryStream();
		bf.Serialize(stream, serializableObject);
		// Prefs store strings, so the binary data is kept as Base64.
		string base64 = System.Convert.ToBase64String(stream.GetBuffer());
		PlayerPrefs.SetString(prefKey, base64);                        
	}

	/// <summary>
	/// Loads from local player prefs what SaveToPrefs saved; null where the key holds nothing.
	/// </summary>
	/// <param name="prefKey">Pref key.</param>
	public static object LoadFromLocalPlayerPrefs(string prefKey)
	{
		string base64 = PlayerPrefs.GetString(prefKey);
		if (base64 == "")
		{
			return null;
		}
		MemoryStream stream = new MemoryStream(System.Convert.FromBase64String(base64));
		return bf.Deserialize(stream);
	}


}
