using UnityEngine;

public class InstalledAppsBase{

    private string[] notInstalledIDs;
    private string[] idsToCheck;

    private static InstalledAppsBase instance;

    /// <summary>
    /// The one list, which asks for its answer the first time it is used.
    /// </summary>
    public static InstalledAppsBase Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new InstalledAppsBase();
                instance.InitIDList();
            }
            return instance;
        }
    }

    /// <summary>
    /// The first of the checked apps that is not installed; null while there is none.
    /// </summary>
    public string notInstalledID
    {
        get { return notInstalledIDs.Length > 0 ? notInstalledIDs[0] : null; }
    }

    /// <summary>
    /// Starts with an empty not-installed list. The handler unsubscribes itself after the first
    /// result, so only one check result is kept.
    /// </summary>
    public void InitIDList()
    {

        notInstalledIDs = new string[] { };
        idsToCheck = new string[] { "com.example.checkedapp" };
        PluginManager.CheckAppsInstalledEvent += HandleCheckAppsInstalledEvent;
        PluginManager.CheckThatAppsAreInstalled(idsToCheck);
    }

    private void HandleCheckAppsInstalledEvent(string[] value)
    {
        notInstalledIDs = value;
        PluginManager.CheckAppsInstalledEvent -= HandleCheckAppsInstalledEvent;
    }
}
