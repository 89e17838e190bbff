using UnityEngine;

public class InstalledAppsBase{

    private string[] notInstalledIDs;
    private string[] idsToCheck;

    private static InstalledAppsBase instance;

    /// <summary>
    /// Starts with an empty not-installed list. The handler unsubscribes itself after the first
    /// result, so only one check result is kept.
    /// </summary>
    public void InitIDList()
    {

        notInstalledIDs = new string[] { };
        idsToCheck = new string[] { "com.example.checkedapp" };
        PluginManager.OnCheckAppsInstalled += HandleCheckAppsInstalledEvent;
    }

    private void HandleCheckAppsInstalledEvent(string[] value)
    {
        notInstalledIDs = value;
        PluginManager.OnCheckAppsInstalled -= HandleCheckAppsInstalledEvent;
    }
}
