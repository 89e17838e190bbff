using UnityEngine;
 
public class PlistReader
{
	/// <summary>
	/// A static string that other code can set or read.
	/// </summary>
	public static string fakePlist = null;
}
