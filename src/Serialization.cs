using System;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Serialization.
/// 
/// Does not need any MonoBehaviour references, so it can be called from
/// outside any MonoBehaviour class.
/// </summary>
public class Serialization
{
	public Serialization()
	{
	}

	/// <summary>
	/// Serialize the specified object at the specified path.
	/// </summary>
	/// <param name="objectToSerialize">Object to be serialized. Must be marked as [Serializable].</param>
	/// <param name="file">File name.</param>
	public static void Serialize(object objectToSerialize, XMLFile file)
	{
		// Writes to the file's own name inside its directory.
		Serialize(objectToSerialize, file, file.fileName);
	}

	/// <summary>
	/// Serialize the specified object at the specified path.
	/// </summary>
	/// <param name="objectToSerialize">Object to be serialized. Must be marked as [Serializable].</param>
	/// <param name="directory">File whose directory is the base directory; it exists or will be created.</param>
	/// <param name="filename">File name. Can include subdirectories, relative to the base directory.</param>
	public static void Serialize(object objectToSerialize, XMLFile directory, string filename)
	{
		// The directory comes from the XMLFile. The filename may add subfolders below it.
		string filepath = Path.Combine(directory.GetDirectory(), filename);

		Serialize(objectToSerialize, filepath);
	}

	/// <summary>
	/// Serialize the specified object at the specified path.
	/// </summary>
	/// <param name="objectToSerialize">Object to be serialized. Must be marked as [Serializable].</param>
	/// <param name="path">Path of file.</param>
	public static void Serialize(object objectToSerialize, string path)
	{
		// Checked before any directory is created, so a null object leaves the disk unchanged.
		if (objectToSerialize == null)
		{
			throw new ArgumentException("Serialize: objectToSerialize is NULL.");
		}
		// Creates any missing folders, because FileStream will not create them.
		string subDirectory = Path.GetDirectoryName(path);
		if (Directory.Exists(subDirectory) == false)
		{
			Directory.CreateDirectory(subDirectory);
		}

		XmlSerializer xs = new XmlSerializer(objectToSerialize.GetType());
		// FileMode.Create truncates an existing file, so the old content is replaced, not
		// appended.
		FileStream fs = new FileStream(path, FileMode.Create);
		try
		{
			xs.Serialize(fs, objectToSerialize);
		}
		finally
		{
			fs.Close();
		}
	}
}
