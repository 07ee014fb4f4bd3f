/*
 * Unity component that gathers Transforms for a gun holder, a target, a gun and a holder, and
 * links to a LazerHumanControl, a LazeRobotSkin and a FastIKFabric component. Unity drives it
 * through Awake, Update, LateUpdate and OnDestroy, while other code asks CanStart and calls
 * Finish, Death and UpdateSkin. Alongside these links it keeps a smoothing timer, a ready flag,
 * the holder's original position, and the laser material and its default texture.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000022")]
public partial class LazeRobot : MonoBehaviour
{
    /// <summary>
    /// The public Transform, component and material fields below are serialized by Unity and can be
    /// assigned in the Inspector.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000072")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    public Transform m_lazeGunHolder;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000073")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
    public Transform m_target;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000074")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
    public Transform m_lazeGun;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000075")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
    public Transform m_lazeHolder;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000076")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
    public LazerHumanControl m_humanControl;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000077")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
    public LazeRobotSkin m_skinHandler;
    /// <summary>
    /// This private field is not serialized, so it starts at 0 on each load.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000078")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
    private float m_smoothTimer;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000079")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
    public float m_rotSpeed;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400007A")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
    public DitzelGames.FastIK.FastIKFabric m_ikHandler;
    /// <summary>
    /// This private field is not serialized, so it starts as false on each load.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400007B")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
    private bool m_isReady;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400007C")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x5C")]
    public Vector3 m_gunOffset;
    /// <summary>
    /// This private field is not serialized, so it starts as Vector3.zero on each load.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400007D")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
    private Vector3 m_lazeHolderOrgPos;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400007E")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x78")]
    public Material m_lazerMat;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400007F")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x80")]
    public Texture m_lazerDefaultTex;

    /// <summary>
    /// Unity calls Awake once on load, before Start and before the first Update or LateUpdate.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000073")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A6330", Offset = "0x5A6330", VA = "0x5A6330")]
    private void Awake()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000074")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A63F0", Offset = "0x5A63F0", VA = "0x5A63F0")]
    private void Update()
    {
    }

    /// <summary>
    /// Unity calls this each frame after all Update calls have run.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000075")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A6854", Offset = "0x5A6854", VA = "0x5A6854")]
    private void LateUpdate()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000076")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A6924", Offset = "0x5A6924", VA = "0x5A6924")]
    public bool CanStart()
    {
        return default(bool);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000077")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A6A4C", Offset = "0x5A6A4C", VA = "0x5A6A4C")]
    public void Finish()
    {
    }

    /// <summary>
    /// This returns an IEnumerator, the form that Unity's StartCoroutine accepts, so it can spread
    /// its work over several frames.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000078")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A6AD8", Offset = "0x5A6AD8", VA = "0x5A6AD8")]
    [Il2CppDummyDll.AttributeAttribute(Name = "IteratorStateMachineAttribute", RVA = "0x425BFC", Offset = "0x425BFC")]
    private System.Collections.IEnumerator OnFinish()
    {
        return default(System.Collections.IEnumerator);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000079")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A6B74", Offset = "0x5A6B74", VA = "0x5A6B74")]
    public void Death()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600007A")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A6DF0", Offset = "0x5A6DF0", VA = "0x5A6DF0")]
    public void UpdateSkin()
    {
    }

    /// <summary>
    /// Unity calls this when the component or its GameObject is destroyed, and that includes scene
    /// unloads.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600007B")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5A7070", Offset = "0x5A7070", VA = "0x5A7070")]
    private void OnDestroy()
    {
    }
}
