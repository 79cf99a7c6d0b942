using System;
using UnityEngine;

public class PurchaseObject : MonoBehaviour
{
    public EProductType ProductType;

    // Asks the billing service to buy ProductType and hands its answer to _callback.
    public void RequestBuy(Action<EPurchaseResult> _callback)
    {
        MonoSingleton<BillingManager>.instance.BuyProduct(ProductType, _callback);
    }
}
