/// <summary>
/// Null until assigned elsewhere; readers must handle a null array.
/// </summary>
public static class AdManagerData
{
    /// <summary>
    /// Массив IAP-покупок отключающих рекламу
    /// </summary>
    public static IAP.IAPItemID[] adLockingIAP = null;
}
