// Stand-in of the Unity engine: LayerMask.NameToLayer with Unity's built-in layers; any other
// name gets its own number from 8 up, the same each time it is asked.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        private static readonly Dictionary<string, int> s_layers = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
        };
        private static int s_next = 8;

        public static int NameToLayer(string layerName)
        {
            int layer;
            if (!s_layers.TryGetValue(layerName, out layer))
            {
                layer = s_next++;
                s_layers[layerName] = layer;
            }
            return layer;
        }
    }
}
