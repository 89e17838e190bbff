/*
 * On press, asks the store manager to restore purchases, and logs each purchase-success id it
 * reports while this command exists.
 */
using UnityEngine;

public class RestorePurchaseCommand : ButtonCommand
{
    #region MonoBehaviour
    protected override void Awake()
    {
        base.Awake();
        // Needs IAP.StoreManager.Instance to exist when Awake runs; OnDestroy removes the handler.
        IAP.StoreManager.Instance.InAppPurchuaseSuccess += HandleStoreManagerInstanceInAppPurchuaseSuccess;
    }

    private void OnDestroy()
    {
        IAP.StoreManager.Instance.InAppPurchuaseSuccess -= HandleStoreManagerInstanceInAppPurchuaseSuccess;
    }
    #endregion
    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
        IAP.StoreManager.Instance.Restore();
    }
    #endregion
    private void HandleStoreManagerInstanceInAppPurchuaseSuccess(string iapID)
    {
        Debug.Log("RestorePurchaseCommand: " + iapID + " restored");
    }
}
