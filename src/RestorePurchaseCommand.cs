using UnityEngine;

/// <summary>
/// Restores earlier purchases and handles the success callback.
/// </summary>
public class RestorePurchaseCommand : ButtonCommand
{
    #region MonoBehaviour
    protected override void Awake()
    {
    }

    private void OnDestroy()
    {
    }
    #endregion
    #region ButtonCommand

    protected override void HandlePressed(Button button)
    {
    }
    #endregion
    private void HandleStoreManagerInstanceInAppPurchuaseSuccess(string obj)
    {
    }
}
