namespace IAP
{
    /// <summary>
    /// One item of the shop: its id, its store id, and the stars that unlock it instead (0: none).
    /// </summary>
    public class IAPItem
    {
        public IAPItemID ID;
        public string IAPID;
        public int UnlockByStarsCount;
    }
}
