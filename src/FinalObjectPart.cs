/*
 * Component deriving from LCOnValidate that holds a priority, a MeshRenderer and timing state for
 * a single part. Other code can show the part with an ObjectPart and a paint texture, mark it
 * finished, or copy settings from another part. It overrides a bool-returning OnValidate declared
 * by its base class.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000017")]
public class FinalObjectPart : LCOnValidate
{
    /// <summary>
    /// This field is public and of a serializable type, so Unity saves it with the scene or prefab
    /// and shows it in the Inspector.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400004D")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1C")]
    public int m_priority;

    [Il2CppDummyDll.TokenAttribute(Token = "0x400004E")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
    public MeshRenderer m_meshRenderer;

    /// <summary>
    /// Unity does not serialize this private field, so its value is not saved with the scene or
    /// prefab.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400004F")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
    private TranData m_tmData;

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000050")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
    private float m_delayTimer;

    /// <summary>
    /// This is a compile-time constant, so its value is built into each use and Unity does not
    /// serialize it.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000051")]
    private const float SPEED_FACTOR = 0.25f;

    [Il2CppDummyDll.TokenAttribute(Token = "0x600004F")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78CA8C", Offset = "0x78CA8C", VA = "0x78CA8C")]
    public void SetUp()
    {
    }

    /// <summary>
    /// Unity calls this once per frame while the component is enabled.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000050")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78DDF8", Offset = "0x78DDF8", VA = "0x78DDF8")]
    private void Update()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000051")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78CD7C", Offset = "0x78CD7C", VA = "0x78CD7C")]
    public bool IsFinished()
    {
        return default(bool);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000052")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78D20C", Offset = "0x78D20C", VA = "0x78D20C")]
    public void ShowPart(ObjectPart part, Texture2D paintTex)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000053")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78D588", Offset = "0x78D588", VA = "0x78D588")]
    public void SetFinish()
    {
    }

    /// <summary>
    /// This overrides a virtual member of LCOnValidate and returns bool, which differs from Unity's
    /// parameterless void editor message of the same name.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000054")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78E01C", Offset = "0x78E01C", VA = "0x78E01C", Slot = "4")]
    protected override bool OnValidate()
    {
        return default(bool);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000055")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78E090", Offset = "0x78E090", VA = "0x78E090")]
    public void CopyFrom(FinalObjectPart p)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000056")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78E168", Offset = "0x78E168", VA = "0x78E168")]
    public FinalObjectPart()
    {
    }
}
