/*
 * Unity component that other code sets up and queries through its public methods, and that Unity
 * also calls once per frame through Update. Other code can pass it WoodObject instances, read the
 * screw count and current ScrewEntity, move to the next screw, show or hide screws, and trigger
 * vibration, paint completion and death. It keeps arrays of FinalObjectPart and ScrewEntity
 * objects, a Rigidbody, and the objects and behaviours grouped under the "show on finish" fields.
 */
using UnityEngine;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000016")]
public class FinalObject : MonoBehaviour
{
    /// <summary>
    /// This field is public and its type is a component, so Unity serializes it and it can be
    /// assigned in the Inspector.
    /// </summary>
    public PathCreation.PathCreator m_pathCreator;
    /// <summary>
    /// This field is private and has no SerializeField, so Unity does not save it with the scene or
    /// prefab.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000042")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    private FinalObjectPart[] m_parts;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000043")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
    public Texture2D m_tex;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000044")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
    private bool m_isPhysicAdded;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000045")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
    public GameObject[] m_showOnFinishObjs;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000046")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
    public MonoBehaviour[] m_showOnFinishBehaviours;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000047")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
    private ScrewEntity[] m_screws;
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000048")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
    private ScrewEntity m_currScrew;
    /// <summary>
    /// Unity does not serialize this private field, so it starts as Vector3.zero on each load.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000049")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
    private Vector3 m_orgPos;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400004A")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x60")]
    private Rigidbody m_rgBody;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400004B")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
    public bool m_isUseBoxCollider;
    [Il2CppDummyDll.TokenAttribute(Token = "0x400004C")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x70")]
    public Material m_finalMat;

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000040")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78C818", Offset = "0x78C818", VA = "0x78C818")]
    public void SetUp()
    {
    }

    /// <summary>
    /// Unity calls this once per frame while the component is enabled and its GameObject is active.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000041")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78CB0C", Offset = "0x78CB0C", VA = "0x78CB0C")]
    private void Update()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000042")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78CD04", Offset = "0x78CD04", VA = "0x78CD04")]
    public bool IsFinished()
    {
        return default(bool);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000043")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78CFC0", Offset = "0x78CFC0", VA = "0x78CFC0")]
    public void ShowObj(WoodObject obj)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000044")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78D628", Offset = "0x78D628", VA = "0x78D628")]
    public void OnPaintFinished()
    {
    }

    /// <summary>
    /// Callers that pass no argument get an extraFactor of 0.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000045")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78D78C", Offset = "0x78D78C", VA = "0x78D78C")]
    public void Vibrate(float extraFactor = 0f)
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000046")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78D940", Offset = "0x78D940", VA = "0x78D940")]
    public void EndVibrate()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000047")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78D978", Offset = "0x78D978", VA = "0x78D978")]
    public void Death()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000048")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78DB78", Offset = "0x78DB78", VA = "0x78DB78")]
    public bool HasScrew()
    {
        return default(bool);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x6000049")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78DB9C", Offset = "0x78DB9C", VA = "0x78DB9C")]
    public ScrewEntity GetCurrScrew()
    {
        return default(ScrewEntity);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600004A")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78DBA4", Offset = "0x78DBA4", VA = "0x78DBA4")]
    public int GetScrewCount()
    {
        return default(int);
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600004B")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78DBC0", Offset = "0x78DBC0", VA = "0x78DBC0")]
    public void ShowScrews()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600004C")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78DC2C", Offset = "0x78DC2C", VA = "0x78DC2C")]
    public void HideScrews()
    {
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x600004D")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x78DCA8", Offset = "0x78DCA8", VA = "0x78DCA8")]
    public bool GetNextScrew()
    {
        return default(bool);
    }
}
