using System.Collections.Generic;

/// <summary>
/// Reads the maps, lists and strings that config values hold.
/// </summary>
public static class Main
{
	public static Dictionary<string, PMXmlValue> Map(object value)
	{
		PMXmlValue xmlValue = value as PMXmlValue;
		return (Dictionary<string, PMXmlValue>)(xmlValue != null ? xmlValue.value : value);
	}

	public static IList<PMXmlValue> List(object value)
	{
		PMXmlValue xmlValue = value as PMXmlValue;
		return (IList<PMXmlValue>)(xmlValue != null ? xmlValue.value : value);
	}

	/// <summary>
	/// The text of one entry of a map, or null where the map lacks it.
	/// </summary>
	public static string Value(string key, PMXmlValue map)
	{
		return Value(key, Map(map));
	}

	public static string Value(string key, Dictionary<string, PMXmlValue> map)
	{
		PMXmlValue entry;
		return map != null && map.TryGetValue(key, out entry) ? entry.ToString() : null;
	}
}
