/// <summary>
/// What the ads follow of the purchases.
/// </summary>
public static class AdManagerData
{
    /// <summary>
    /// Массив IAP-покупок отключающих рекламу
    /// </summary>
    public static IAP.IAPItemID[] adLockingIAP = { IAP.IAPItemID.iap_no_ads, IAP.IAPItemID.iap_level_all };
}
