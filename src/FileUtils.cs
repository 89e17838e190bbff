using UnityEngine;

public static class FileUtils
{
	/// <summary>
	/// A static field, shared by every caller for the lifetime of the app.
	/// </summary>
	static string dataPath;

	public static void CreateDirectory (string directory)
	{
	}

	public static void CreateDirectoryInDataPath (string directory)
	{
	}
}
