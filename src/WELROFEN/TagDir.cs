namespace WELROFEN
{
    /// <summary>
    /// A tag node that holds other nodes (TagNode.m_parent, TYPE_TAGDIR).
    /// </summary>
    public class TagDir : TagNode
    {
    }
}
