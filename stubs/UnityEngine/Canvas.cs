// Stand-in of the Unity engine: Canvas and CanvasGroup, holding their settings (nothing is drawn).
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }
}
