// Stand-in of the Unity engine: UIBehaviour and the EventSystem (which object is selected).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
        // Enabled event systems; the first one is current.
        private static readonly List<EventSystem> s_systems = new List<EventSystem>();

        /// <summary>The first enabled EventSystem; setting one moves it first (null: none is current).</summary>
        public static EventSystem current
        {
            get { return s_systems.Count > 0 ? s_systems[0] : null; }
            set
            {
                if ((object)value == null)
                {
                    s_systems.Clear();
                    return;
                }
                s_systems.Remove(value);
                s_systems.Insert(0, value);
            }
        }

        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }

        protected virtual void OnEnable() { s_systems.Add(this); }
        protected virtual void OnDisable() { s_systems.Remove(this); }
    }
}
