using System;

public partial class TransfromMovHelper
{
    /// <summary>
    /// A view the helper can hold. A struct, so a field that was never assigned (ObjectPart.m_view
    /// is not serialized) still takes a copy.
    /// </summary>
    [Serializable]
    public struct View
    {
        public void CopyFrom(View v)
        {
            this = v;
        }
    }
}
