/*
 * Component that holds two Transform references and does its work in LateUpdate. Unity calls
 * LateUpdate each frame after every Update, so it sees the positions that Update calls have
 * already set in that frame.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000021")]
public class LaserSpot : MonoBehaviour
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000070")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    public Transform m_parent;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000071")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
    public Transform m_robotRoot;

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000071")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A61BC", Offset = "0x5A61BC", VA = "0x5A61BC")]
    private void LateUpdate()
    {
    }
}
