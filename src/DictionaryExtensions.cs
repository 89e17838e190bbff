using System.Collections.Generic;

/// <summary>
/// Indexing that does not throw for a missing key.
/// </summary>
public static class DictionaryExtensions
{
	/// <summary>
	/// The value kept under the key, or a new one to be parsed and stored under it.
	/// </summary>
	public static PMXmlValue ControlledIndexer(this Dictionary<string, PMXmlValue> dictionary, string key)
	{
		PMXmlValue value;
		if (!dictionary.TryGetValue(key, out value))
			value = new PMXmlValue();
		return value;
	}
}
