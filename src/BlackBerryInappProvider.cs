using System.Runtime.CompilerServices;
using Blackberry.Inapppayment.Controller;
using Blackberry.Inapppayment.Events;
using Blackberry.Inapppayment.Model;
using UnityEngine;

/// <summary>
/// In-app purchase provider for BlackBerry; its method names follow IInappProvider but the class
/// does not declare it.
/// </summary>
public class BlackBerryInappProvider : MonoBehaviour
{

    #region Events
    /// <summary>
    /// Purchase events pass the item key; restore events carry no data.
    /// </summary>
    private AdActionString purchaseSucesfullEvent;
    public event AdActionString PurchaseSucesfullEvent
    {
        add { }
        remove { }
    }
    private AdActionString purchaseFailEvent;
    public event AdActionString PurchaseFailEvent
    {
        add { }
        remove { }
    }
    private AdAction restoreInappsSuccessfullEvent;
    public event AdAction RestoreInappsSuccessfullEvent
    {
        add { }
        remove { }
    }
    private AdAction restoreInappsFailEvent;
    public event AdAction RestoreInappsFailEvent
    {
        add { }
        remove { }
    }
    private AdAction falseBackFromBackgroundEvent;
    public event AdAction FalseBackFromBackgroundEvent
    {
        add { }
        remove { }
    }
    private AdAction initInappsSuccessfullEvent;
    public event AdAction InitInappsSuccessfullEvent
    {
        add { }
        remove { }
    }
    #endregion


    /// <summary>
    /// Fixed SKU identifiers for the three items.
    /// </summary>
    private const string ITEM_1_SKU = "Item1";
    private const string ITEM_2_SKU = "Item2";
    private const string ITEM_3_SKU = "Item3";

    /// <summary>
    /// Flags for operations in progress; none of the shown code sets them.
    /// </summary>
    private bool purchaseInProgress;
    private bool restoreInProgress;
    private bool localTesting;
    private bool waiting;
    private string message;

    /// <summary>
    /// Keys passed to InitInapps would be kept here.
    /// </summary>
    private string[] inapps;

    #region Event callbacks
    private void OnInitInappsSuccessfull()
    {
    }

    private void OnFalseBackFromBackground()
    {
    }

    /// <summary>
    /// Protected so that subclasses can raise the purchase results.
    /// </summary>
    protected void OnPurchaseSucesfull(string key)
    {
    }

    protected void OnPurchaseFail(string key)
    {
    }

    protected void OnRestoreInappsSuccesssfull()
    {
    }

    protected void OnRestoreInappsFail()
    {
    }
    #endregion

    #region Inapp Callback

    /// <summary>
    /// The restore failure callback receives an info string.
    /// </summary>
    private void RestoreFail(string info)
    {
    }

    private void RestoreSuccessfull()
    {
    }
    #endregion

    #region IInappProvider methods

    public void Initialize(Transform parent, string[] ids)
    {
    }

    public void Initialize(string[] ids)
    {
    }

    /// <summary>
    /// Registers the product keys before BuyInapp is used.
    /// </summary>
    public void InitInapps(string[] keys)
    {
    }

    public void BuyInapp(string key)
    {
    }

    /// <summary>
    /// Restore results are reported through the restore events, which currently drop their
    /// handlers.
    /// </summary>
    public void RestoreInapps()
    {
    }
    #endregion

    /// <summary>
    /// Unity calls this with true when the app goes to the background and false when it returns.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
    }

    /// <summary>
    /// Unity calls this when the component is destroyed.
    /// </summary>
    private void OnDestroy()
    {
    }
}
