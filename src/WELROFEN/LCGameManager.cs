/*
 * Base game manager that publishes the latest instance in I, subscribes to the static IAP manager
 * events in Start and removes them in OnDestroy. Update runs two timeouts on one shared timer: a
 * pending auto-purchase is cancelled with a message after 10 seconds, and a pending rewarded video
 * is ended as failed after 30. Purchase callbacks clear the purchase state and hide the global
 * loading indicator.
 */
using UnityEngine;

namespace WELROFEN
{
    public class LCGameManager : MonoBehaviour
    {
        protected bool m_isAutoPurchasing = false;
        protected bool m_restoring = false;
        
        // -------------------- ADS ---------------------
        protected int m_videoAdsPosition = -1;
        protected int m_videoAdsExtraData = -1;
        protected bool m_waittingForVideo = false;
        /// <summary>
        /// Elapsed seconds for whichever wait is active; every path that ends a wait resets it to 0
        /// so the next wait starts fresh.
        /// </summary>
        private float m_timeSinceFinished = 0;

        public static LCGameManager I;

		public virtual void Awake()
        {
            // A later Awake overwrites I, so the most recently awakened manager is the one reached
            // through it.
            I = this;
        }

		public virtual void Start()
		{
			RegisterIAPCallBack();
		}

		protected virtual void Update()
		{
            // The purchase wait has priority: the early return stops the video timer from
            // advancing while a purchase is pending.
            if (m_isAutoPurchasing)
            {
                m_timeSinceFinished += Time.deltaTime;
                if (m_timeSinceFinished > 10)
                {
                    m_isAutoPurchasing = false;
                    m_timeSinceFinished = 0;
                    UIHandler.ShowMeesage("Purchase can not be done right now!");
                }

                return;
            }
            else if (m_waittingForVideo)
            {
                m_timeSinceFinished += Time.deltaTime;
                if (m_timeSinceFinished > 30)
                {
                    // The base OnRewared clears m_waittingForVideo and the timer, so with it the
                    // timeout fires once rather than on every frame after 30 seconds.
                    OnRewared(false);
                }
            }
        }
        
		// -------------------- ADS BEGIN ---------------------
		public virtual bool ShowVideoAds(int p, int extraData = -1)
		{
            return false;
		}
        
        protected virtual void OnRewared(bool success)
        {
            m_waittingForVideo = false;
            m_timeSinceFinished = 0;
        }
       
        public bool IsShowingAds()
        {
            return m_waittingForVideo;
        }
		// -------------------- ADS END ---------------------

        // -------------------- IAP BEGIN ---------------------
        private void OnPurchaseFailed(string productID, string err)
        {
            m_isAutoPurchasing = false;
            m_timeSinceFinished = 0;
            UIHandler.Instance.HideGlobalLoadingIndicator();
        }

        private void OnPurchaseSuccessed(string productID, int amount)
        {
            m_isAutoPurchasing = false;
            m_timeSinceFinished = 0;
            UIHandler.Instance.HideGlobalLoadingIndicator();
        }

        private void OnTransactionsRestored(bool success)
        {
			TransactionsRestored(success);
		}

		public virtual void PurchaseFailed(string productID, string err)
		{
			
		}

		public virtual void PurchaseSuccessed(string productID, int amount)
		{

		}

		public virtual void TransactionsRestored(bool success)
		{
			// A restore ends like a purchase: the loading indicator is hidden.
			UIHandler.Instance.HideGlobalLoadingIndicator();
		}

		private void RegisterIAPCallBack()
		{
			// These are static events, so the handlers keep this instance referenced until
			// OnDestroy removes them.
			IAPAssets.IAPManager.OnPurchaseFailed += OnPurchaseFailed;
			IAPAssets.IAPManager.OnPurchaseSuccessed += OnPurchaseSuccessed;
            IAPAssets.IAPManager.OnTransactionsRestored += OnTransactionsRestored;
		}
        
        public static bool BuyProduct(string productID)
        {
            // Looks the IAP manager up by type on every call and returns false when none exists,
            // for example when the loader had no UI prefab.
            IAPAssets.IAPManager iap = FindObjectOfType<IAPAssets.IAPManager>();
            if (iap != null)
            {
                return iap.BuyProduct(productID);
            }
            
            return false;
        }

        public static void RestorePurchases()
        {
            IAPAssets.IAPManager iap = FindObjectOfType<IAPAssets.IAPManager>();
            if (iap != null)
            {
                iap.RestorePurchases();
            }
        }
        // -------------------- IAP END ---------------------

        private void OnDestroy()
        {
            IAPAssets.IAPManager.OnPurchaseFailed -= OnPurchaseFailed;
            IAPAssets.IAPManager.OnPurchaseSuccessed -= OnPurchaseSuccessed;
            IAPAssets.IAPManager.OnTransactionsRestored -= OnTransactionsRestored;
        }
    }
}
