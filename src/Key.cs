/*
 * Component that keeps scale, rotation, velocity and timer state and a KeyRotate reference, with
 * methods to show it at a distance and to read or set its timer. SetUp and SetInactiveToPlayer
 * switch the GameObject's Collider on and off, and that decides whether the key takes part in
 * collisions and trigger contacts.
 */
using System;
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x200001F")]
public class Key : MonoBehaviour
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000066")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    private float m_scaleAmp;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000067")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1C")]
    private float m_delayTimer;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000068")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
    private float m_timer;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000069")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x24")]
    private Vector3 m_orgScale;
    /// <summary>
    /// NonSerialized stops Unity from saving this field and HideInInspector keeps it out of the
    /// Inspector, so although it is public it starts at 0 on each load.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400006A")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
    [NonSerialized]
    [Il2CppDummyDll.AttributeAttribute(Name = "HideInInspector", RVA = "0x4216C8", Offset = "0x4216C8")]
    public float m_factor;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400006B")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x34")]
    private float m_distance;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400006C")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
    public KeyRotate m_keyRotate;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400006D")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
    private Vector3 m_vel;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400006E")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
    private float m_moveTimer;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400006F")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
    private Vector3 m_orgRot;

    /// <summary>
    /// Unity calls Awake once when the instance is loaded, before Start and before the first
    /// Update.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000066")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x91A720", Offset = "0x91A720", VA = "0x91A720")]
    private void Awake()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000067")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x91A7B4", Offset = "0x91A7B4", VA = "0x91A7B4")]
    private void Update()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000068")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x91AA7C", Offset = "0x91AA7C", VA = "0x91AA7C")]
    public bool OnUpdate()
    {
        return default(bool);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000069")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x91B02C", Offset = "0x91B02C", VA = "0x91B02C")]
    public float GetTimer()
    {
        return default(float);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600006A")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x91B034", Offset = "0x91B034", VA = "0x91B034")]
    public bool IsFnished()
    {
        return default(bool);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600006B")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x91B048", Offset = "0x91B048", VA = "0x91B048")]
    public void SetTimer(float timer)
    {
    }

    /// <summary>
    /// Callers that omit delayTimer get a delay of 0.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600006C")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x91B050", Offset = "0x91B050", VA = "0x91B050")]
    public void Show(float distance, float delayTimer = 0f)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600006D")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x91B1A0", Offset = "0x91B1A0", VA = "0x91B1A0")]
    public float GetDistance()
    {
        return default(float);
    }

    /// <summary>
    /// Makes the key one the saw can pick up.
    /// </summary>
    public void SetUp()
    {
        // Only the first Collider that GetComponent finds is enabled, and any other Colliders on
        // the GameObject are left as they are. With no Collider present, GetComponent yields null
        // and setting enabled throws.
        GetComponent<Collider>().enabled = true;
    }

    /// <summary>
    /// Once picked up, the saw no longer touches the key.
    /// </summary>
    public void SetInactiveToPlayer()
    {
        // This disables only the Collider and not the GameObject, so the key stays visible and its
        // scripts keep running while it drops out of collision and trigger checks. Calling SetUp
        // again turns the Collider back on.
        GetComponent<Collider>().enabled = false;
    }
}
