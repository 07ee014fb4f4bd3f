/*
 * Component whose only member is Unity's Start callback, which runs once before the component's
 * first frame.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000019")]
public class FinalVerHiden : MonoBehaviour
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000058")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78E170", Offset = "0x78E170", VA = "0x78E170")]
    private void Start()
    {
    }
}
