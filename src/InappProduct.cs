/*
 * Holds a store product's identifier, title, description and price details as public string
 * fields.
 */
using UnityEngine;

public class InappProduct
{
    public string productIdentifier;
    public string title;
    public string description;
    public string price;
    public string currencySymbol;
    public string currencyCode;
    public string formattedPrice;

    public InappProduct(StoreKitProduct storeKitProduct)
    {
    }
}
