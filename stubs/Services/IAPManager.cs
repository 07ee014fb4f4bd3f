// Stand-in of the in-app purchase wrapper (IAPAssets.IAPManager), which answers unpaid: there is no
// store here, so a purchase fails and a restore restores nothing.
using System;
using UnityEngine;

namespace IAPAssets
{
    public class IAPManager : MonoBehaviour
    {
        public static event Action<string, string> OnPurchaseFailed;
        // Never raised, as nothing is paid; the game still subscribes to it.
        public static event Action<string, int> OnPurchaseSuccessed { add { } remove { } }
        public static event Action<bool> OnTransactionsRestored;

        public bool BuyProduct(string productId)
        {
            if (OnPurchaseFailed != null) OnPurchaseFailed(productId, "Store not available");
            return false;
        }

        public void RestorePurchases()
        {
            if (OnTransactionsRestored != null) OnTransactionsRestored(false);
        }
    }
}
