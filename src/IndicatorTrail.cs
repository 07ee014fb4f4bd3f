/*
 * Component that holds a TrailRenderer, an ObjectPart set through SetPath together with a
 * distance, and movement state made up of a speed, a desired position, timers and a dirty flag.
 * Unity calls Update once per frame, and other code can call SetPath and SetDirty.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x200001E")]
public class IndicatorTrail : MonoBehaviour
{
    /// <summary>
    /// This field is public, so it can be assigned in the Inspector.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400005E")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    public TrailRenderer m_trail;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400005F")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
    private ObjectPart m_path;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000060")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
    public float m_speed;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000061")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x2C")]
    private float m_distance;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000062")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
    private Vector3 m_desiredPos;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000063")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x3C")]
    private float m_delayTimer;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000064")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
    private float m_disRemember;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000065")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x44")]
    private bool m_isDirty;

    /// <summary>
    /// This method is public, so other code can call it directly as well as Unity calling it each
    /// frame.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000062")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x910B68", Offset = "0x910B68", VA = "0x910B68")]
    public void Update()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000063")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x910D48", Offset = "0x910D48", VA = "0x910D48")]
    public void SetPath(ObjectPart path, float dis)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000064")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x910E20", Offset = "0x910E20", VA = "0x910E20")]
    public void SetDirty()
    {
    }
}
