namespace IAP
{
    public enum IAPItemID
    {
        /// <summary>
        /// Numbering starts at 1, so casting 0 gives a value that matches no item.
        /// </summary>
        iap_no_ads = 1,
        iap_level_Kids = 2,
        iap_level_Fun = 3,
        iap_level_Baby = 4,
        iap_deluxe = 5,
        iap_level_all = 6,
        iap_game_over_protection = 7,
        iap_level_singular = 8,
        iap_skip_level = 9
    }
}
