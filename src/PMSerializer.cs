using UnityEngine;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using PlayerPrefs = PMPlayerPrefs;

public class PMSerializer
{
	public static BinaryFormatter bf = null;

	/// <summary>
	/// Saves to local player prefs.
	/// </summary>
	/// <param name="prefKey">Pref key.</param>
	/// <param name="serializableObject">Serializable object.</param>
	public static void SaveToPrefs<T>(string prefKey, T serializableObject)
	{
		MemoryStream o = new MemoryStream();
		// bf must be assigned before the first call, because it starts as null.
		bf.Serialize(o, serializableObject);
		// Prefs store strings, so the binary data is kept as Base64.
		string objectWeb = System.Convert.ToBase64String(o.GetBuffer());
		PlayerPrefs.SetString(prefKey, objectWeb);                        
	}



}
