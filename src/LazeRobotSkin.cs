/*
 * Component that holds an array of skin GameObjects and has an UpdateSkin method that returns a
 * GameObject.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000024")]
public class LazeRobotSkin : MonoBehaviour
{
    /// <summary>
    /// This field is public, so the array is serialized and can be filled in the Inspector.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000082")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    public GameObject[] m_skins;

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000080")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A6F20", Offset = "0x5A6F20", VA = "0x5A6F20")]
    public GameObject UpdateSkin()
    {
        return default(GameObject);
    }
}
