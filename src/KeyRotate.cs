/*
 * Component whose only member is Unity's per-frame Update callback.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000020")]
public class KeyRotate : MonoBehaviour
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x600006F")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x91B258", Offset = "0x91B258", VA = "0x91B258")]
    private void Update()
    {
    }
}
