/*
 * Connects the BlackBerry payment service to the game's in-app purchase events. Initialize
 * subscribes to the service's static PaymentEvents, and OnDestroy removes the same handlers, so
 * Initialize must run before any answer can arrive here. InitInapps asks for the goods and raises
 * InitInappsSuccessfullEvent when they are listed. BuyInapp and RestoreInapps set an in-progress
 * flag; the matching success or failure answer clears it before raising the public event.
 */
using System.Runtime.CompilerServices;
using Blackberry.Inapppayment.Controller;
using Blackberry.Inapppayment.Events;
using Blackberry.Inapppayment.Model;
using UnityEngine;

public class BlackBerryInappProvider : MonoBehaviour
{

    #region Events
    /// <summary>
    /// Each public event forwards to the private delegate above it; the purchase events carry the
    /// item key.
    /// </summary>
    private AdActionString purchaseSucesfullEvent;
    public event AdActionString PurchaseSucesfullEvent
    {
        add { purchaseSucesfullEvent += value; }
        remove { purchaseSucesfullEvent -= value; }
    }
    private AdActionString purchaseFailEvent;
    public event AdActionString PurchaseFailEvent
    {
        add { purchaseFailEvent += value; }
        remove { purchaseFailEvent -= value; }
    }
    private AdAction restoreInappsSuccessfullEvent;
    public event AdAction RestoreInappsSuccessfullEvent
    {
        add { restoreInappsSuccessfullEvent += value; }
        remove { restoreInappsSuccessfullEvent -= value; }
    }
    private AdAction restoreInappsFailEvent;
    public event AdAction RestoreInappsFailEvent
    {
        add { restoreInappsFailEvent += value; }
        remove { restoreInappsFailEvent -= value; }
    }
    private AdAction falseBackFromBackgroundEvent;
    public event AdAction FalseBackFromBackgroundEvent
    {
        add { falseBackFromBackgroundEvent += value; }
        remove { falseBackFromBackgroundEvent -= value; }
    }
    private AdAction initInappsSuccessfullEvent;
    public event AdAction InitInappsSuccessfullEvent
    {
        add { initInappsSuccessfullEvent += value; }
        remove { initInappsSuccessfullEvent -= value; }
    }
    #endregion


    private const string ITEM_1_SKU = "Item1";
    private const string ITEM_2_SKU = "Item2";
    private const string ITEM_3_SKU = "Item3";

    /// <summary>
    /// Flags for operations in progress; a purchase and a restore set theirs until the store
    /// answers.
    /// </summary>
    private bool purchaseInProgress;
    private bool restoreInProgress;
    private bool localTesting;
    private bool waiting;
    private string message;

    /// <summary>
    /// Keys passed to InitInapps are kept here.
    /// </summary>
    private string[] inapps;

    #region Event callbacks
    /// <summary>
    /// The raisers check for null, so an answer that arrives with no subscriber is dropped without
    /// error.
    /// </summary>
    private void OnInitInappsSuccessfull()
    {
        if (initInappsSuccessfullEvent != null)
            initInappsSuccessfullEvent();
    }

    private void OnFalseBackFromBackground()
    {
        if (falseBackFromBackgroundEvent != null)
            falseBackFromBackgroundEvent();
    }

    /// <summary>
    /// Protected, unlike the raisers above, so a subclass can raise the purchase and restore events
    /// too.
    /// </summary>
    protected void OnPurchaseSucesfull(string key)
    {
        if (purchaseSucesfullEvent != null)
            purchaseSucesfullEvent(key);
    }

    protected void OnPurchaseFail(string key)
    {
        if (purchaseFailEvent != null)
            purchaseFailEvent(key);
    }

    protected void OnRestoreInappsSuccesssfull()
    {
        if (restoreInappsSuccessfullEvent != null)
            restoreInappsSuccessfullEvent();
    }

    protected void OnRestoreInappsFail()
    {
        if (restoreInappsFailEvent != null)
            restoreInappsFailEvent();
    }
    #endregion

    #region Inapp Callback

    /// <summary>
    /// The failure detail in info is not passed on; subscribers only learn that the restore failed.
    /// </summary>
    private void RestoreFail(string info)
    {
        restoreInProgress = false;
        OnRestoreInappsFail();
    }

    private void RestoreSuccessfull()
    {
        restoreInProgress = false;
        OnRestoreInappsSuccesssfull();
    }

    /// <summary>
    /// The store lists the goods asked for, so the items are ready to be bought.
    /// </summary>
    private void GoodsReceived(DigitalGood[] goods)
    {
        // The goods themselves are not kept; only the success event is raised.
        OnInitInappsSuccessfull();
    }

    private void PurchaseSucesfull(string key)
    {
        // The flag is cleared before the event, so a handler that starts another purchase finds
        // none in progress.
        purchaseInProgress = false;
        OnPurchaseSucesfull(key);
    }

    private void PurchaseFail(string key)
    {
        purchaseInProgress = false;
        OnPurchaseFail(key);
    }
    #endregion

    #region IInappProvider methods

    public void Initialize(Transform parent, string[] ids)
    {
        // Reparents this component's object before the subscriptions are made.
        transform.parent = parent;
        Initialize(ids);
    }

    /// <summary>
    /// Listens to the payment service's answers; the service needs no id, so the ids are not read.
    /// </summary>
    public void Initialize(string[] ids)
    {
        // Each call adds the handlers again, so calling Initialize twice would deliver every
        // answer twice.
        PaymentEvents.GoodsReceived += GoodsReceived;
        PaymentEvents.PurchaseSucceeded += PurchaseSucesfull;
        PaymentEvents.PurchaseFailed += PurchaseFail;
        PaymentEvents.RestoreSucceeded += RestoreSuccessfull;
        PaymentEvents.RestoreFailed += RestoreFail;
    }

    public void InitInapps(string[] keys)
    {
        // The keys are kept and the goods request goes out; GoodsReceived answers it.
        inapps = keys;
        PaymentController.RequestGoods(keys);
    }

    public void BuyInapp(string key)
    {
        purchaseInProgress = true;
        // Raised before the store call, so the subscriber can mark the pause and resume caused by
        // the store's own screen before that screen opens.
        OnFalseBackFromBackground();
        PaymentController.Purchase(key);
    }

    /// <summary>
    /// Restore results are reported through the restore events.
    /// </summary>
    public void RestoreInapps()
    {
        // The flag stays set until RestoreSuccessfull or RestoreFail clears it.
        restoreInProgress = true;
        PaymentController.RestorePurchases();
    }
    #endregion

    private void OnApplicationPause(bool pause)
    {
    }

    /// <summary>
    /// Unity calls this when the component is destroyed; the payment service's answers no longer
    /// reach it.
    /// </summary>
    private void OnDestroy()
    {
        // PaymentEvents is static and outlives this component, so each handler that Initialize
        // added is removed here.
        PaymentEvents.GoodsReceived -= GoodsReceived;
        PaymentEvents.PurchaseSucceeded -= PurchaseSucesfull;
        PaymentEvents.PurchaseFailed -= PurchaseFail;
        PaymentEvents.RestoreSucceeded -= RestoreSuccessfull;
        PaymentEvents.RestoreFailed -= RestoreFail;
    }
}
