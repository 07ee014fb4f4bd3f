// Stand-in of the Unity engine: Canvas and CanvasGroup, holding their settings (nothing is drawn).
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }

    public class CanvasGroup : Behaviour
    {
    }
}
