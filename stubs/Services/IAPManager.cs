// Stand-in of the in-app purchase wrapper (IAPAssets.IAPManager). There is no store here: a purchase
// fails and a restore restores nothing. Only a test may set StandInPaid to make them succeed.
using System;
using UnityEngine;

namespace IAPAssets
{
    public class IAPManager : MonoBehaviour
    {
        public static event Action<string, string> OnPurchaseFailed;
        public static event Action<string, int> OnPurchaseSuccessed;
        public static event Action<bool> OnTransactionsRestored;

        // Stand-in's own switch, default false; set only by a test's own call.
        public static bool StandInPaid;

        public bool BuyProduct(string productId)
        {
            if (StandInPaid)
            {
                if (OnPurchaseSuccessed != null) OnPurchaseSuccessed(productId, 1);
                return true;
            }
            if (OnPurchaseFailed != null) OnPurchaseFailed(productId, "Store not available");
            return false;
        }

        public void RestorePurchases()
        {
            if (OnTransactionsRestored != null) OnTransactionsRestored(StandInPaid);
        }
    }
}
