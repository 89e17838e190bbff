using UnityEngine;

/// <summary>
/// The application's root object, kept across scenes: its audio manager and cameras.
/// </summary>
public class ApplicationManager : MonoBehaviour
{
    public CameraManager cameraManager;

    private static ApplicationManager instance;

    public static ApplicationManager Instance
    {
        get { return instance; }
    }

    public AudioManager AudioManager
    {
        get { return GetComponent<AudioManager>(); }
    }

    void Awake()
    {
        instance = this;
    }
}
