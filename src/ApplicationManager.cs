using UnityEngine;

/// <summary>
/// The application's root object, kept across scenes: its audio manager, cameras and texts.
/// </summary>
public class ApplicationManager : MonoBehaviour
{
    public CameraManager cameraManager;
    /// <summary>
    /// The localization database in Resources that the screens' texts come from.
    /// </summary>
    public string localizationDatabase;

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

    /// <summary>
    /// The texts are loaded once, at the start of the application, in Application.systemLanguage.
    /// </summary>
    void Start()
    {
        LocalizationSystem.LoadDatabse(localizationDatabase);
        Debug.Log("ApplicationManager: the screens' texts in " + Application.systemLanguage);
    }
}
