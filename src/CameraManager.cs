using UnityEngine;

/// <summary>
/// The cameras the application draws with; the GUI camera shows the menus.
/// </summary>
[System.Serializable]
public class CameraManager
{
    public Camera CameraGUI;
}
