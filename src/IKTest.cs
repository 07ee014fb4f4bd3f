/*
 * Component that holds an Animator and a target Transform and handles the Animator's IK callback.
 * Because of ExecuteInEditMode, Unity also runs its callbacks in the editor outside play mode.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x200001D")]
[Il2CppDummyDll.AttributeAttribute(Name = "ExecuteInEditMode", RVA = "0x4202FC", Offset = "0x4202FC")]
public class IKTest : MonoBehaviour
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x400005C")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    public Animator m_animator;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400005D")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
    public Transform m_ikTarget;

    /// <summary>
    /// The Animator calls this during its IK pass for each layer that has IK Pass enabled, and
    /// layerIndex identifies that layer.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600005F")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x910A58", Offset = "0x910A58", VA = "0x910A58")]
    private void OnAnimatorIK(int layerIndex)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000060")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x910A5C", Offset = "0x910A5C", VA = "0x910A5C")]
    private void UpdatePos()
    {
    }
}
