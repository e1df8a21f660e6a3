/*
 * Client-side record types for a family (guild) feature. FamilyMember holds one member's identity,
 * rank, status and appearance values, and FamilyPreviewInfo holds summary data for one family.
 * Values change only through the property setters, or through CleanUp for members. FamilyMember
 * uses a guid of UInt64.MaxValue to mean "no member", and IsValid checks for that sentinel.
 * FamilyPreviewInfo does not store a maximum member count; it reports it from a global constant.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using System;

/// <summary>
/// A member slot stays empty until Guid is set. The constructor and CleanUp both reset the identity
/// and status fields to the same defaults, so one instance can be cleared and reused.
/// </summary>
public class FamilyMember
{
    /// <summary>
    /// UInt64.MaxValue is the empty-slot sentinel that IsValid tests for. Assigning it as a real
    /// guid makes the member read as invalid.
    /// </summary>
    private UInt64 m_Guid = UInt64.MaxValue;
    private string m_MemberName = string.Empty;
    private int m_nVIP = 0;
    private int m_nLevel = 0;
    private int m_nProfession = 0; //职业
    /// <summary>
    /// Job starts at -1, and CleanUp resets it to -1. This keeps an unset office separate from any
    /// office numbered 0.
    /// </summary>
    private int m_nJob = -1;     //官职
    private int m_nLastLogout = 0;
    private int m_nState = 0;
    private int m_nComBatVal = 0;
    private string m_PersonLocation = string.Empty;
    private int m_nSex = 0;
    /// <summary>
    /// Every new or reset member counts as temporary until IsTempMember is set to false.
    /// </summary>
    private bool m_bIsTempMember = true;

    //组队申请的信息
    private int m_nIsPersonAllow = -1;       //0:同意组队邀请,1:不同意组队邀请

    //渲染的信息
    private int m_nBodyId = -1;         //身体id
    /// <summary>
    /// The render ids start at -1, but CleanUp never resets them. A reused instance keeps the
    /// previous member's appearance ids until they are overwritten.
    /// </summary>
    private int m_nFaceId = -1;         //脸id
    private int m_nHairId = -1;         //头发id
    private int m_nWeaponId = -1;       //武器id
    private int m_TalismanId = -1;      //符魂id

    /// <summary>
    /// These three visual-effect fields also start at -1 and are left alone by CleanUp.
    /// </summary>
    private int m_WeaonRefineEffect = -1;//武器洗练光效果
    private int m_nWeaponPolishVisuial = -1;//神兵锻造
    private int m_BodyColorEffectVisual = -1;

    /// <summary>
    /// 构造函数
    /// </summary>
    public FamilyMember()
    {
        // Calling CleanUp here makes a new object match a cleared one. It also overrides
        // m_nIsPersonAllow's initializer: the field starts at -1, but after construction it is 1.
        CleanUp();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void CleanUp()
    {
        // CleanUp resets the identity, rank, status and invite fields. It does not touch the body,
        // face, hair, weapon, talisman or visual-effect values.
        m_Guid = UInt64.MaxValue;
        m_MemberName = string.Empty;
        m_nVIP = 0;
        m_nJob = -1;
        m_nLevel = 0;
        m_nLastLogout = 0;
        m_nProfession = 0;
        m_nState = 0;
        m_nComBatVal = 0;
        m_nSex = 0;
        m_bIsTempMember = true;

        m_PersonLocation = string.Empty;
        // By the field's own comment, 1 means the member does not accept team invitations. Fresh
        // and reset members therefore default to refusing until the server value is assigned.
        m_nIsPersonAllow = 1;
    }

    /// <summary>
    /// 查看是否合法
    /// </summary>
    /// <returns></returns>
    public bool IsValid()
    {
        // This is true for any guid except UInt64.MaxValue. For example, a guid of 0 counts as
        // valid.
        return !(m_Guid == UInt64.MaxValue);
    }
    public UInt64 Guid
    {
        get { return m_Guid; }
        set { m_Guid = value; }
    }
    public string MemberName
    {
        get { return m_MemberName; }
        set { m_MemberName = value; }
    }
    public int VIP
    {
        get { return m_nVIP; }
        set { m_nVIP = value; }
    }
    public int Level
    {
        get { return m_nLevel; }
        set { m_nLevel = value; }
    }
    public int Profession
    {
        get { return m_nProfession; }
        set { m_nProfession = value; }
    }
    public int Job
    {
        get { return m_nJob; }
        set { m_nJob = value; }
    }
    public int LastLogout
    {
        get { return m_nLastLogout; }
        set { m_nLastLogout = value; }
    }
    public int State
    {
        get { return m_nState; }
        set{ m_nState = value;}
    }
    public int ComBatVal
    {
        get { return m_nComBatVal; }
        set { m_nComBatVal = value; }
    }
    public string PersonLocation
    {
        get { return m_PersonLocation; }
        set { m_PersonLocation = value; }
    }
    public int IsPersonAllow
    {
        get { return m_nIsPersonAllow; }
        set { m_nIsPersonAllow = value; }
    }
    public int BodyId
    {
        get { return m_nBodyId; }
        set { m_nBodyId = value; }
    }
    public int FaceId
    {
        get { return m_nFaceId; }
        set { m_nFaceId = value; }
    }
    public int HairId
    {
        get { return m_nHairId; }
        set { m_nHairId = value; }
    }
    public int WeaponId
    {
        get { return m_nWeaponId; }
        set { m_nWeaponId = value; }
    }
    public int TalismanId
    {
        get { return m_TalismanId; }
        set { m_TalismanId = value; }
    }
    public int Sex
    {
        get { return m_nSex; }
        set { m_nSex = value; }
    }
    public bool IsTempMember
    {
        get { return m_bIsTempMember; }
        set { m_bIsTempMember = value; }
    }
    public int WeaponRefineEffect
    {
        get { return m_WeaonRefineEffect; }
        set { m_WeaonRefineEffect = value; }
    }

    public int WeaponPolishVisual
    {
        get { return m_nWeaponPolishVisuial; }
        set { m_nWeaponPolishVisuial = value; }
    }

    public int BodyColorEffectVisual
    {
        get { return m_BodyColorEffectVisual; }
        set { m_BodyColorEffectVisual = value; }
    }
}

/// <summary>
/// Summary of one family, filled field by field through setters. Most values come from the server.
/// FamilyMaxMemberNum is the exception: it always returns GlobeVar.FAMILY_MAX_MEMBER and cannot be
/// set.
/// </summary>
public class FamilyPreviewInfo
{
    /// <summary>
    /// This class has no sentinel guid, unlike FamilyMember. The family guid starts at 0.
    /// </summary>
    private UInt64 m_FamilyGuid;
    /// <summary>
    /// The name fields have no initializer, so they stay null, not empty, until assigned. Check for
    /// null before formatting them.
    /// </summary>
    private string m_FamilyName;
    private int m_FamilyLevel = 0;
    private string m_FamilyChiefName;
    private int m_FamilyCurMemberNum = 0;
    private int m_FamilyCombatValue = 0;
    private bool m_OpenRecuit = false;
    /// <summary>
    /// The chief guid defaults to 0, not UInt64.MaxValue, so FamilyMember's IsValid convention does
    /// not apply to it.
    /// </summary>
    private UInt64 m_FamilyChiefGuid = 0;
    private int m_RecuitCombatValue = 0;

    /// <summary>
    /// These are five independent flags, one for each social profession named in the property
    /// comments. Each is false until set, and nothing here stops several from being true together.
    /// </summary>
    private bool m_ProfessionQY = false;
    private bool m_ProfessionTY = false;
    private bool m_ProfessionGW = false;
    private bool m_ProfessionHH = false;
    private bool m_ProfessionFX = false;
    //---------------service to client---------------
    /// <summary>
    /// 家族guid
    /// </summary>
    public UInt64 FamilyGuid { get { return m_FamilyGuid; } set { m_FamilyGuid = value; } }
    /// <summary>
    /// 家族名
    /// </summary>
    public string FamilyName { get { return m_FamilyName; } set { m_FamilyName = value; } }
    /// <summary>
    /// 家族等级
    /// </summary>
    public int FamilyLevel { get { return m_FamilyLevel; } set { m_FamilyLevel = value; } }
    /// <summary>
    /// 族长名
    /// </summary>
    public string FamilyChiefName { get { return m_FamilyChiefName; } set { m_FamilyChiefName = value; } }
    /// <summary>
    /// 家族当前人数
    /// </summary>
    public int FamilyCurMemberNum { get { return m_FamilyCurMemberNum; } set { m_FamilyCurMemberNum = value; } }
    /// <summary>
    /// 家族战力
    /// </summary>
    public int FamilyCombatValue { get { return m_FamilyCombatValue; } set { m_FamilyCombatValue = value; } }
    //---------------自己生成---------------
    /// <summary>
    /// 家族最大人数
    /// </summary>
    public int FamilyMaxMemberNum { get { return GlobeVar.FAMILY_MAX_MEMBER; } }
    //----------------服务器给我发----------------
    /// <summary>
    /// 是否开放召集令
    /// </summary>
    public bool OpenRecuit { get { return m_OpenRecuit; } set { m_OpenRecuit = value; } }
    /// <summary>
    /// 族长GUID
    /// </summary>
    public UInt64 FamilyChiefGuid { get { return m_FamilyChiefGuid; } set { m_FamilyChiefGuid = value; } }
    /// <summary>
    /// 入族需要的战力
    /// </summary>
    public int RecuitCombatValue { get { return m_RecuitCombatValue; } set { m_RecuitCombatValue = value; } }
    /// <summary>
    /// 社会职业擒匿
    /// </summary>
    public bool ProfessionQY { get { return m_ProfessionQY; } set { m_ProfessionQY = value; } }
    /// <summary>
    /// 社会职业屠夷
    /// </summary>
    public bool ProfessionTY { get { return m_ProfessionTY; } set { m_ProfessionTY = value; } }
    /// <summary>
    /// 社会职业逶蛇
    /// </summary>
    public bool ProfessionGW { get { return m_ProfessionGW; } set { m_ProfessionGW = value; } }
    /// <summary>
    /// 社会职业骅骝
    /// </summary>
    public bool ProfessionHH { get { return m_ProfessionHH; } set { m_ProfessionHH = value; } }
    /// <summary>
    /// 社会职业穷奇
    /// </summary>
    public bool ProfessionFX { get { return m_ProfessionFX; } set { m_ProfessionFX = value; } }
}
