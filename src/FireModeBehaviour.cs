/*
 * Component that keeps a float timer and uses Unity's OnEnable callback and its per-frame Update
 * callback.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x200001A")]
public class FireModeBehaviour : MonoBehaviour
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000058")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    private float m_timer;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000059")]
    private const float fff = 5f;

    /// <summary>
    /// Unity calls this each time the component becomes enabled, so it can run more than once over
    /// the object's lifetime.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600005A")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78E1A0", Offset = "0x78E1A0", VA = "0x78E1A0")]
    private void OnEnable()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600005B")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78E234", Offset = "0x78E234", VA = "0x78E234")]
    private void Update()
    {
    }
}
