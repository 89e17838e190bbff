/*
 * Unlocks all levels once the LevelList on the same object finishes initializing, but only if the
 * flag stored under StoreManager.UnlockAllIBMSID equals 1.
 */
using UnityEngine;
using IAP;

public class HandleLevelsUnlockIAP : MonoBehaviour
{
    private string prefName = ""; 

    public HandleLevelsUnlockIAP()
    {
    }

    /// <summary>
    /// Follows the level list of its object, for the all-levels item.
    /// </summary>
    void Awake()
    {
        prefName = StoreManager.UnlockAllIBMSID;
        // Awake needs a LevelList on the same object; with none, GetComponent returns null and the
        // subscription throws.
        GetComponent<LevelList>().LevelListInitialized += HandleLevelListInitialized;
    }

    void OnDestroy()
    {
        // The null check skips unsubscribing when no LevelList is found on the object.
        LevelList levelList = GetComponent<LevelList>();
        if (levelList != null)
            levelList.LevelListInitialized -= HandleLevelListInitialized;
    }

    void HandleLevelListInitialized()
    {
        CheckForIAPAndUnlock();
    }

    private void CheckForIAPAndUnlock()
    {
        if (string.IsNullOrEmpty(prefName) == false)
        {
            if (Storage.GetInt(prefName) == 1)
            {
                StoreManager.Instance.UnlockAllLevels();
            }
        }
    }
}
