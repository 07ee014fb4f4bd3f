// Stand-in of the Gley store helpers: Gley.UrlSchemes (opens the store page to rate the app) and
// GleyMarket.Product (the app's product identifier).
using UnityEngine;

namespace Gley.UrlSchemes
{
    public static class UrlSchemes
    {
        // Opens the store page of the app `appId` on the current platform's store and returns true.
        public static bool RateApp(string appId, bool force)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
                Application.OpenURL("https://apps.apple.com/app/" + appId + "?action=write-review");
            else
                Application.OpenURL("https://play.google.com/store/apps/details?id=" + appId);
            return true;
        }
    }
}

namespace GleyMarket
{
    public static class Product
    {
        public static string GetProductIdentifier()
        {
            return Application.identifier;
        }
    }
}
