/*
 * Static front for scene loading that records the last requested scene name, which AdManager reads
 * to choose a banner. A full load locks the screen, resets both time scales, starts an
 * asynchronous load and then reinitializes the runner's events. Additive loads only start the load
 * and reinitialize the events.
 */
using UnityEngine;

public class UnitySceneManager
{
    private string _loadingSceneName;
    private string _menuSceneName;
    private string _gameScene;

    private string _lastLoadedScene;

    public UnitySceneManager()
    {
    }

    /// <summary>
    /// A single instance created when the type initializes; every static member goes through it.
    /// </summary>
    static readonly UnitySceneManager instance = new UnitySceneManager();

    /// <summary>
    /// The scene the levels are played in.
    /// </summary>
    public static readonly string level = "Level";

    // The menu scenes, where the menu banner shows.
    public static readonly string mainMenu = "MainMenu";
    public static readonly string carLevelSelect = "CarLevelSelect";
    public static readonly string leaderboard = "Leaderboard";
    public static readonly string achievements = "Achievements";
    public static readonly string selectSkin = "SelectSkin";
    public static readonly string magazines = "Magazines";
    public static readonly string selectDifficulty = "SelectDifficulty";

    /// <summary>
    /// The count of levels that purchases have redeemed, kept in the prefs.
    /// </summary>
    public static readonly string prefNameRedeemLevelCount = "RedeemLevelCount";

    /// <summary>
    /// Set only by loadUnityScene, to the requested name, before that load completes; additive
    /// loads leave it unchanged.
    /// </summary>
    public static string LastLoadedScene
    {
        get
        {
            return instance._lastLoadedScene;
        }

        private set
        {
            instance._lastLoadedScene = value;
        }
    }

    public static void LoadUnitySceneAsync(string sceneName){
        Debug.Log("LoadUnitySceneAsync: " + sceneName);
        // Waits 0.5 seconds through GlobalCoroutine, then performs the same load as
        // LoadUnityScene.
        GlobalCoroutine.WaitThenExecute(0.5f, delegate
        {
            instance.loadUnityScene(sceneName);
        });
    }

    public static void LoadUnityScene(string sceneName){
        Debug.Log("LoadUnityScene: " + sceneName);

        instance.loadUnityScene(sceneName);
    }

    private void loadUnityScene(string sceneName){
        Singleton<ScreenLocker>.Instance.Lock();
        LastLoadedScene = sceneName;

        // Both the menu and the engine time scale are reset to 1, so a slowed or paused scale is
        // not carried into the next scene.
        Menu.MenuTimeScale = 1.0f;
        Time.timeScale = 1.0f;

        // LoadLevelAsync only starts the load, so ReinitEvents runs before the new scene has
        // finished loading.
        Application.LoadLevelAsync(sceneName);

        Runner.Instance.ReinitEvents();
    }

    public static void LoadUnitySceneAdditive(string sceneName)
    {
        instance.loadUnitySceneAdditive(sceneName);
    }

    private void loadUnitySceneAdditive(string sceneName)
    {
        Application.LoadLevelAdditiveAsync(sceneName);
        Runner.Instance.ReinitEvents();
    }
}
