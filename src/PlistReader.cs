/*
 * Holds a single static string field, fakePlist, which starts as null.
 */
using UnityEngine;
 
public class PlistReader
{
	public static string fakePlist = null;
}
