/*
 * A static class with a generic type check method that takes no arguments.
 */
using System.Xml.Serialization;

public static class Serializer
{
	static void IsValidType<T> ()
	{
	}
}
