/*
 * A value-type record that groups an app name, an integer version and a bundle ID.
 */
namespace WELROFEN
{
    public struct AppURLInfo
    {
        public string appName;
        public int version;
        public string bundleID;
    }
}
