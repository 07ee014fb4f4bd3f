// Stand-in of DOTween (namespace DG.Tweening): the game imports the namespace but uses nothing
// from it, so this file only makes the namespace exist; a namespace needs a type to be declared.
namespace DG.Tweening
{
    internal static class NamespacePlaceholder
    {
    }
}
