// Stand-in of the Unity engine: UnityEngine.UI graphics and buttons. They hold their settings;
// a Button's onClick runs its listeners when invoked.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    // As in Unity, adding a Graphic gives its object a RectTransform.
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : MaskableGraphic
    {
        public Font font { get; set; }
        public string text { get; set; } = string.Empty;
    }

    public class Selectable : UIBehaviour
    {
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        // Get-only: an Instantiate copy gets its own event, without the listeners added at run time.
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }
}
