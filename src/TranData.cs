/// <summary>
/// The transform data a final object part keeps (FinalObjectPart.m_tmData).
/// </summary>
public class TranData
{
}
