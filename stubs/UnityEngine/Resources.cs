// Stand-in of the Unity engine: Resources.LoadAll over the assets registered with
// EngineHost.AddResource (a component type finds the component on a registered GameObject).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> result = new List<T>();
            foreach (KeyValuePair<string, Object> entry in EngineHost.s_resources)
            {
                if (entry.Key != path && !entry.Key.StartsWith(path + "/")) continue;
                T asset = entry.Value as T;
                GameObject go = entry.Value as GameObject;
                if ((object)asset == null && (object)go != null) asset = go.GetComponent<T>();
                if ((object)asset != null) result.Add(asset);
            }
            return result.ToArray();
        }
    }
}
