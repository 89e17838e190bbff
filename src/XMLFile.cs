using UnityEngine;

public enum XMLFile
{
    iospluginmanager
}

/// <summary>
/// Where an XMLFile is written: its name with .xml, in the persistent data folder.
/// </summary>
public static class XMLFileExtensions
{
    extension(XMLFile file)
    {
        public string fileName
        {
            get { return file.ToString() + ".xml"; }
        }

        public string GetDirectory()
        {
            return Application.persistentDataPath;
        }
    }
}
