/*
 * Reads the shop items once, on first access to Instance, from the XML text asset and sorts each
 * item into one of two lists by its star count. An item needing stars goes to IAPStarItemList, any
 * other to MenuItemList.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

namespace IAP
{
    /// <summary>
    /// The shop's items, read from Resources/IAP/IAPItems: those the shop menu sells and those that
    /// stars unlock.
    /// </summary>
    public class IAPItemList
    {
        private static IAPItemList instance;

        public List<IAPItem> MenuItemList = new List<IAPItem>();
        public List<IAPItem> IAPStarItemList = new List<IAPItem>();

        public static IAPItemList Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new IAPItemList();
                    instance.Load((Resources.Load("IAP/IAPItems") as TextAsset).text);
                }
                return instance;
            }
        }

        void Load(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlElement node in document.DocumentElement.GetElementsByTagName("item"))
            {
                IAPItem item = new IAPItem();
                // Enum.Parse throws on an id that names no IAPItemID member, which ends the load.
                item.ID = (IAPItemID)Enum.Parse(typeof(IAPItemID), node.GetAttribute("id"));
                // The store id is the enum member's name.
                item.IAPID = item.ID.ToString();
                // A missing or non-integer stars attribute fails the parse and leaves 0, so the
                // item goes to the menu; stars="5" makes it a star item.
                int.TryParse(node.GetAttribute("stars"), NumberStyles.Integer, CultureInfo.InvariantCulture, out item.UnlockByStarsCount);
                if (item.UnlockByStarsCount > 0)
                    IAPStarItemList.Add(item);
                else
                    MenuItemList.Add(item);
            }
        }
    }
}
