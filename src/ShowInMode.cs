/*
 * Keeps one instance that activates the collider of the configured object whose app id matches the
 * id the installed-apps check reports as not installed. Touching that collider runs the app
 * through the plugin and calls ShowElement again.
 */
using UnityEngine;
using System;

public class ShowInMode : MonoBehaviour{

    [HideInInspector]
    public bool isShowing = false;

    public ModeObject[] objects;

    private ModeObject currentObject;   

    static ShowInMode instance;
    
    public void Awake()
    {
        // The first instance wins and a later copy destroys its own game object; either way the
        // object is then deactivated, so the element starts hidden.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }

        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
    }

    private void HandleLevelLoaded()
    {
        DisableAll();
    }

    /// <summary>
    /// Removes the touch handler from every object's collider without changing whether the
    /// colliders are active.
    /// </summary>
    private void DisableAll()
    {
        foreach (var modeObject in objects)
        {
            modeObject.collider.TouchUp -= HandleTouchUp;
        }
    }

    private void HandleTouchUp(ObserverTouch touch)
    {
        // currentObject is assigned in ShowElement before the handler is subscribed, so it is set
        // whenever this runs.
        PluginManager.Instance().RunApplication(currentObject.appID);
        ShowElement();
    }

    /// <summary>
    /// Activates only the first object whose appID matches, then stops. Each call leaves that
    /// collider with one touch subscription.
    /// </summary>
    public void ShowElement()
    {
        for (int i = 0, n = objects.Length; i < n; i++)
        {
            // When notInstalledID is null, only an object whose appID is also null can match.
            if (objects[i].appID == PluginManager.Instance().InstalledAppsBase.notInstalledID)
            {
                currentObject = objects[i];
                currentObject.collider.TouchUp -= HandleTouchUp;
                currentObject.collider.TouchUp += HandleTouchUp;
                currentObject.collider.gameObject.SetActive(true);
                isShowing = true;
                break;
            }
        }
    }

}

/// <summary>
/// One configured entry pairing a mode, a touch collider and an app id; ShowElement matches entries
/// by app id alone.
/// </summary>
[Serializable]
public class ModeObject
{

    public GameMode mode;
    public ObserverCollider collider;
    public string appID;

    public ModeObject()
    {
    }

    public ModeObject(string appID)
    {
        this.appID = appID;
    }

    public ModeObject(GameMode mode, string appID)
    {
        this.mode = mode;
        this.appID = appID;
    }
}
