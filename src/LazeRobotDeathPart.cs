/*
 * Component that pairs a Rigidbody with an array of Colliders and has an Active method that takes
 * a parent Transform. It also has Unity's editor-only OnValidate hook.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000023")]
public class LazeRobotDeathPart : MonoBehaviour
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000080")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    public Rigidbody m_rgBody;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000081")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
    public Collider[] m_colliders;

    /// <summary>
    /// Unity calls this in the editor when the script loads or an Inspector value changes, and
    /// never in player builds.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600007D")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A732C", Offset = "0x5A732C", VA = "0x5A732C")]
    private void OnValidate()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600007E")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A6CB4", Offset = "0x5A6CB4", VA = "0x5A6CB4")]
    public void Active(Transform par)
    {
    }
}
