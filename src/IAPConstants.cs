/*
 * Declares a callback interface that reports a purchase's success or failure by its sku string,
 * plus enums for product kind, store platform and analytics choice.
 */
#region Imports

using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using UnityEngine.Advertisements.Android;


#endregion

#region Interface
public interface IGSSInAppPurchases
{
    void PurchaseSuccessful(string sku);
    void PurchaseFailed(string sku);
}
#endregion

#region Enums

public enum ProductType
{
    Consumable,
    NonConsumable,
}
public enum Platform
{
    Google = 41,
    Apple = 42,
    Amazon = 43
}

public enum Analytics
{
    NoAnalytics = 0,
    Google = 16,
    Flurry = 17
}
#endregion
