using System.Collections.Generic;
using UnityEngine;

namespace IAP
{
    /// <summary>
    /// The store as a component of the scene that holds the managers: once the plugin manager is
    /// ready it starts the in-app purchases with the items of the item list and keeps their prices.
    /// </summary>
    public partial class StoreManager : MonoBehaviour
    {
        // The store ids whose purchase does more than mark the item bought: all levels with the
        // full version, the levels of a difficulty, and no ads.
        public const string UnlockAllIBMSID = "iap_level_all";
        public const string UnlockAllCar1ID = "iap_level_Kids";
        public const string UnlockAllCar2ID = "iap_level_Fun";
        public const string UnlockAllCar3ID = "iap_level_Baby";
        public const string UnlockAllID = "iap_no_ads";

        private readonly Dictionary<string, string> prices = new Dictionary<string, string>();

        public static StoreManager Instance
        {
            get { return instance; }
        }

        void Awake()
        {
            instance = this;
            PluginManager.PluginManagerIsReadyEvent += HandlePluginManagerIsReady;
        }

        void OnDestroy()
        {
            PluginManager.PluginManagerIsReadyEvent -= HandlePluginManagerIsReady;
        }

        void HandlePluginManagerIsReady()
        {
            InitInApps();
            List<string> keys = new List<string>();
            foreach (IAPItem item in IAPItemList.Instance.MenuItemList)
            {
                keys.Add(item.IAPID);
            }
            PluginManager.InitInapps(keys.ToArray());
        }

        /// <summary>
        /// The price of each item of the menu, as the store gives it.
        /// </summary>
        private void KeepPrices()
        {
            foreach (IAPItem item in IAPItemList.Instance.MenuItemList)
            {
                string symbol;
                prices[item.IAPID] = PluginManager.GetInappPrice(item.IAPID, true, out symbol);
                Debug.Log("StoreManager: " + item.IAPID + " " + (prices[item.IAPID] == "" ? "has no price from the store" : prices[item.IAPID]));
            }
        }
    }
}
