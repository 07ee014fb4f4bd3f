/*
 * Bootstrap component that stores itself as a static instance and persists across scene loads.
 * When a UI prefab is assigned, it also spawns persistent copies of the UI and IAP manager
 * prefabs. GameIcon reads the icon through that instance and returns null once the loader is
 * destroyed.
 */
using UnityEngine;
using TMPro;

namespace WELROFEN
{
    [RequireComponent(typeof(AudioListener))]
    public class LCGameLoader : MonoBehaviour
    {
        static LCGameLoader _i;
        public UIHandler UIPrefab;
        public IAPAssets.IAPManager IAPPrefab;
        static bool GA_hasInitializeBeenCalled = false;
        public Sprite m_gameIcon;

        protected virtual void Awake()
        {
            _i = this;
            DontDestroyOnLoad(gameObject);

            // The IAP manager is spawned only inside this branch, so without a UI prefab no IAP
            // manager exists.
            if (UIPrefab != null)
            {
            GameObject uiObj = Instantiate(UIPrefab.gameObject);
            DontDestroyOnLoad(uiObj);

            GameObject iapObj = Instantiate(IAPPrefab.gameObject);
            iapObj.name = "IAPManager";
            DontDestroyOnLoad(iapObj);
            } 
        }
        
        void Start()
        {
        }

        protected virtual void OnDestroy()
        {
            _i = null;
        }
        
        public static Sprite GameIcon()
        {
            return _i != null ? _i.m_gameIcon : null;
        }
    }
}
