/*
 * Static helpers that take a directory name, with a static data path field.
 */
using UnityEngine;

public static class FileUtils
{
	static string dataPath;

	public static void CreateDirectory (string directory)
	{
	}

	public static void CreateDirectoryInDataPath (string directory)
	{
	}
}
