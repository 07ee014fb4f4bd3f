using UnityEngine;
using System.Linq;

namespace WELROFEN
{
    public class LCHelper
    {
        public static string GetAppLink()
        {
#if UNITY_ANDROID
            return "https://play.google.com/store/apps/details?id=com.examplestudio.bubbloquest";
#elif UNITY_IOS
            return "https://apps.apple.com/app/apple-store/idAPP_STORE_ID?pt=PROVIDER_TOKEN&ct=CAMPAIGN&mt=8";
#else
            return "";
#endif
        }
        
        public static bool RateUs(bool force)
        {
            string productID = GleyMarket.Product.GetProductIdentifier();

            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return Gley.UrlSchemes.UrlSchemes.RateApp(productID, force);
            } 

            return false;
        }
        
        public static void MoreGames(string overrideLink = "")
        {
            string moreGamesLink = "https://play.google.com/store/apps/developer?id=Example+Studio&hl=en&gl=US";
            if (!string.IsNullOrEmpty(overrideLink))
                moreGamesLink = overrideLink;
            Application.OpenURL(moreGamesLink);
        }
        
        public static void LikeFacebook()
        {
            string fanpageLink = "https://www.facebook.com/examplestudio";
            Application.OpenURL(fanpageLink);
        }
        
        public static void Invite(string title, string message, string action, string deeplink)
        {
        }
        
        public static void Invite()
        {
        }
        
        public static T FindChildRecursive<T>(GameObject obj, string name)
        {
            Transform findIt = obj.transform.Find(name);
            if (findIt != null)
                return findIt.GetComponent<T>();

            findIt = obj.transform.Find(name);
            if (findIt != null)
                return findIt.GetComponent<T>();

            if (!obj.transform.GetComponentsInChildren<T>(true).Any())
                return default(T);

            return obj.transform.GetComponentsInChildren<T>(true).FirstOrDefault(e => e.ToString().Contains(name));
        }
        
        public static bool IsOnline()
        {
            return Application.internetReachability != NetworkReachability.NotReachable;
        }

        public static float GetAngle(Vector3 fromPos, Vector3 toPos, Vector3 forwardDir)
        {
            return GetAngle((toPos - fromPos).normalized, forwardDir);
        }

        public static float GetAngle(Vector3 vDir, Vector3 forwardDir)
        {
            return Vector3.Angle(vDir, forwardDir);
        }

        public static float GetPositiveAngle(float angle)
        {
            return angle + (angle < 0 ? 360 : 0);
        }

        public static float GetNegativeAngle(float angle)
        {
            angle = GetPositiveAngle(GetNormalAngle(angle));
            return angle >= 180 ? angle - 360 : angle;
        }

        public static float GetNormalAngle(float angle)
        {
            return angle % 360;
        }
    }
}
