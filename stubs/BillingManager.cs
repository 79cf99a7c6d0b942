// Stand-in for the store's billing service: charges nothing and answers Failed (unpaid). Only a
// test's own call sets Answer to Approved; no run, setting or example does.
using System;

public class BillingManager : MonoSingleton<BillingManager>
{
    public EPurchaseResult Answer = EPurchaseResult.Failed;

    public void BuyProduct(EProductType _type, Action<EPurchaseResult> _callback)
    {
        Console.WriteLine("[Billing] " + _type + ": " + Answer);
        _callback(Answer);
    }
}
