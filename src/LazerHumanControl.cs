/*
 * Component that references root, target and rotation-control Transforms and keeps private vectors
 * for an original rotation, a previous position and a rotation velocity. Unity drives it through
 * Awake, Update, OnEnable and OnDisable.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000025")]
public class LazerHumanControl : MonoBehaviour
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000083")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    public Transform m_rootTM;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000084")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
    public Transform m_targetTM;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000085")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
    public Transform m_rotControl;
    /// <summary>
    /// These private Vector3 fields are not serialized, so each one starts as Vector3.zero on load.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000086")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
    private Vector3 m_orgRot;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000087")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x3C")]
    private Vector3 m_oldPos;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000088")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
    private Vector3 m_rotVel;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000089")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x54")]
    private Vector3 vvvv;

    /// <summary>
    /// For this component Unity calls Awake once on load, before its first OnEnable.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000082")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A7444", Offset = "0x5A7444", VA = "0x5A7444")]
    private void Awake()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000083")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A749C", Offset = "0x5A749C", VA = "0x5A749C")]
    private void Update()
    {
    }

    /// <summary>
    /// Unity calls OnEnable each time the component becomes enabled, so it pairs with OnDisable
    /// across repeated toggles.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000084")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A7728", Offset = "0x5A7728", VA = "0x5A7728")]
    private void OnEnable()
    {
    }

    /// <summary>
    /// Unity calls this when the component is disabled or its GameObject is deactivated, and also
    /// before it is destroyed.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000085")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A7760", Offset = "0x5A7760", VA = "0x5A7760")]
    private void OnDisable()
    {
    }
}
