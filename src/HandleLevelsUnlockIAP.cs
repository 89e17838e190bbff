using UnityEngine;
using IAP;

public class HandleLevelsUnlockIAP : MonoBehaviour
{
    private string prefName = ""; 

    public HandleLevelsUnlockIAP()
    {
    }

    void Awake()
    {
    }

    void OnDestroy()
    {
    }

    void HandleLevelListInitialized()
    {
        CheckForIAPAndUnlock();
    }

    /// <summary>
    /// Unlocks everything only when prefName is set and its stored value is exactly 1. With an
    /// empty prefName nothing happens.
    /// </summary>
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
