using System.Xml.Serialization;

public static class Serializer
{
	/// <summary>
	/// Private and static, so only Serializer's own methods can call it.
	/// </summary>
	static void IsValidType<T> ()
	{
	}
}
