using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.Table;

/// <summary>
/// The data of the player's game systems: fellows, mounts, auto skills, gems, soul bodies,
/// titles, transformation stones, the talisman's skill, pray exp and peiyuan.
/// </summary>
public partial class PlayerData
{
    private FellowPack m_FellowPack = new FellowPack();
    private MountParam m_MountParam = new MountParam();
    private AutoSkillInfo[] m_MainPlayerAutoSkillList = new AutoSkillInfo[(int)AUTOSKILLDEFINE.MAXAUTONUM];
    private GemData m_GemData = new GemData();
    private SoulBody[] m_SoulBodyData = new SoulBody[GlobeVar.SOULBODY_DB_NUM];
    private Games.Title.GameTitle m_TitleInfo = new Games.Title.GameTitle();
    private Games.TransStone.TransStoneInfo m_PlayerTransStone = new Games.TransStone.TransStoneInfo();
    private PeiYuanData m_PlayerPeiYuan = new PeiYuanData();
    private Games.Fashion.FashionInfo m_FashionInfo = new Games.Fashion.FashionInfo();
    private Games.Gene.GeneInfo m_GeneInfo = new Games.Gene.GeneInfo();
    private Games.Psychic.PsychicData m_PlayerPsychic = new Games.Psychic.PsychicData();

    public FellowPack FellowPack { get { return m_FellowPack; } }
    public MountParam m_objMountParam { get { return m_MountParam; } }
    /// <summary>The auto combat skill groups, each up to MAXSKILLIDNUM skills.</summary>
    public AutoSkillInfo[] MainPlayerAutoSkillList { get { return m_MainPlayerAutoSkillList; } }
    public GemData GemData { get { return m_GemData; } }
    public SoulBody[] SoulBodyData { get { return m_SoulBodyData; } }
    public Games.Title.GameTitle TitleInfo { get { return m_TitleInfo; } }
    public Games.TransStone.TransStoneInfo PlayerTransStone { get { return m_PlayerTransStone; } }
    public PeiYuanData PlayerPeiYuan { get { return m_PlayerPeiYuan; } }
    public Games.Fashion.FashionInfo FashionInfo { get { return m_FashionInfo; } }
    public Games.Gene.GeneInfo GeneInfo { get { return m_GeneInfo; } }
    public Games.Psychic.PsychicData PlayerPsychic { get { return m_PlayerPsychic; } }
    /// <summary>The exp waiting to be taken after being offline, as the last pray exp sync gave it.</summary>
    public PrayExpShowInfo PrayExpShowInfo { get; set; }

    #region 魂魄
    public SoulBody GetSoulBodyByIndex(int nIndex)
    {
        return (nIndex >= 0 && nIndex < m_SoulBodyData.Length) ? m_SoulBodyData[nIndex] : null;
    }

    /// <summary>The soul body in use (the active one), -1 when none is.</summary>
    public int GetCurSoulBodyIndex()
    {
        for (int i = 0; i < m_SoulBodyData.Length; i++)
        {
            if (m_SoulBodyData[i].IsValid() && m_SoulBodyData[i].IsActive)
            {
                return i;
            }
        }
        return -1;
    }

    public SoulBody GetCurSoulBody()
    {
        return GetSoulBodyByIndex(GetCurSoulBodyIndex());
    }
    #endregion

    #region 法宝技能
    private Tab_MagicWeaponItem GetEquipedTalismanTable()
    {
        Item talisman = GetEquipedTalisman();
        return null != talisman ? TableManager.GetMagicWeaponItemByID(talisman.DataID, 0) : null;
    }

    /// <summary>
    /// The active skill the equipped talisman gives the main player's profession, at the
    /// talisman's gathering level; -1 without a talisman or such a skill.
    /// </summary>
    public int GetFaBaoSkillExId()
    {
        Tab_MagicWeaponItem tab = GetEquipedTalismanTable();
        if (null == tab || null == ObjManager.MainPlayer)
        {
            return -1;
        }
        int nSkillBaseId = tab.GetInitiativeSkillBaseIdbyIndex(ObjManager.MainPlayer.Profession);
        if (nSkillBaseId < 0)
        {
            return -1;
        }
        int nLevel = System.Math.Max(1, GetEquipedTalisman().TalismanAttr.TalismanLevel);
        return Obj_MainPlayer.FindSkillExIdByLev(nSkillBaseId, nLevel, -1);
    }

    /// <summary>
    /// Levels the equipped talisman adds to one of its own active skills: its gathering level above
    /// the first; 0 for any other skill.
    /// </summary>
    public int GetSkillIncLevByFaBao(int nSkillBaseId)
    {
        Tab_MagicWeaponItem tab = GetEquipedTalismanTable();
        if (null == tab)
        {
            return 0;
        }
        for (int i = 0; i < tab.getInitiativeSkillBaseIdCount(); i++)
        {
            if (tab.GetInitiativeSkillBaseIdbyIndex(i) == nSkillBaseId)
            {
                return System.Math.Max(0, GetEquipedTalisman().TalismanAttr.TalismanLevel - 1);
            }
        }
        return 0;
    }
    #endregion

    #region 红点
    /// <summary>
    /// The menu's fellow dot: a kiss item left for a fellow not yet at full closeness, a fellow
    /// with points to add, or a catch item left for the picture book, each while its part is open.
    /// </summary>
    public bool IsNeedFellowRedPoint()
    {
        if (null == ObjManager.MainPlayer)
        {
            return false;
        }
        GameStruct_GameConfig config = GlobeVar._GameConfig;
        if (config.m_bOpenFellowKiss && ObjManager.MainPlayer.Level >= config.m_nOpenFellowKissLevel
            && FellowCloseItemLeftTimes > 0 && m_FellowPack.GetUnFullKissFellowCount() > 0)
        {
            return true;
        }
        if (config.m_bOpenFellowPicture && FellowCatchItemLeftTimes > 0)
        {
            return true;
        }
        if (config.m_bOpenFellowPoint)
        {
            for (int i = 0; i < m_FellowPack.ContainerSize; i++)
            {
                Fellow fellow = m_FellowPack.GetFellow(i);
                if (null != fellow && fellow.IsValid() && fellow.IsAvailablePointForRedPoint())
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool IsNeedShowPrayExpReceive()
    {
        return null != PrayExpShowInfo && PrayExpShowInfo.IsHaveExp();
    }

    public bool IsShowPeiYuanRed()
    {
        return ShowPeiYuanRed && PeiYuanData.IsOpen();
    }
    #endregion

    partial void CleanUpSystems()
    {
        m_FellowPack.CleanUp();
        m_MountParam.CleanUp();
        for (int i = 0; i < m_MainPlayerAutoSkillList.Length; i++)
        {
            m_MainPlayerAutoSkillList[i] = new AutoSkillInfo();
        }
        m_GemData.CleanUp();
        for (int i = 0; i < m_SoulBodyData.Length; i++)
        {
            m_SoulBodyData[i] = new SoulBody();
        }
        m_TitleInfo = new Games.Title.GameTitle();
        m_PlayerTransStone.CleanUp();
        m_PlayerPeiYuan.CleanUp();
        m_FashionInfo.CleanUp();
        m_GeneInfo.CleanUp();
        m_PlayerPsychic.CleanUp();
        PrayExpShowInfo = null;
    }
}
