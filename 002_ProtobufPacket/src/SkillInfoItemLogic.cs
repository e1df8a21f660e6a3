using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;

/// <summary>
/// One skill of the skill window (SkillInfoLogic). It is given the level-0 row of a skill; when the
/// player has learned the skill it shows the learned row, and SkillAddPoint is the level learned
/// (0 when not learned). Clicking it selects it in the skill window.
/// </summary>
public class SkillInfoItemLogic : MonoBehaviour
{
    public UISprite m_SkillIcon;
    public UILabel m_SkillNameLabel;
    public UILabel m_SkillLevelLabel;
    public GameObject m_SelectHighlight;
    public GameObject m_CanLevelUpMark;

    private Tab_SkillEx m_SkillExTab = null;
    public Tab_SkillEx SkillExTab
    {
        get { return m_SkillExTab; }
    }

    private Tab_SkillBase m_SkillBaseTab = null;
    public Tab_SkillBase SkillBaseTab
    {
        get { return m_SkillBaseTab; }
    }

    private int m_nSkillAddPoint = 0;
    public int SkillAddPoint
    {
        get { return m_nSkillAddPoint; }
    }

    public void InitInfo(int nSkillExId)
    {
        m_SkillExTab = TableManager.GetSkillExByID(nSkillExId, 0);
        m_SkillBaseTab = null;
        m_nSkillAddPoint = 0;
        if (null == m_SkillExTab)
        {
            return;
        }
        int nLearnedIndex = FindLearnedIndex(m_SkillExTab.SkillBaseId);
        if (nLearnedIndex >= 0)
        {
            MainPlayerSkillStruct learned = GameManager.PlayerDataPool.MainPlayerSkillList[nLearnedIndex];
            Tab_SkillEx learnedEx = TableManager.GetSkillExByID(learned.SkillExId, 0);
            if (null != learnedEx)
            {
                m_SkillExTab = learnedEx;
            }
            m_nSkillAddPoint = learned.SkillAddPoint;
        }
        m_SkillBaseTab = TableManager.GetSkillBaseByID(m_SkillExTab.SkillBaseId, 0);

        if (null != m_SkillBaseTab)
        {
            m_SkillIcon.spriteName = m_SkillBaseTab.Icon;
            m_SkillNameLabel.text = m_SkillBaseTab.Name;
        }
        m_SkillLevelLabel.text = m_nSkillAddPoint.ToString();
        if (null != m_CanLevelUpMark)
        {
            m_CanLevelUpMark.SetActive(IsSkillCanLevelUp());
        }
    }

    /// <summary>
    /// The index in MainPlayerSkillList of the learned skill of this skill base; -1 when none.
    /// </summary>
    static int FindLearnedIndex(int nSkillBaseId)
    {
        MainPlayerSkillStruct[] skills = GameManager.PlayerDataPool.MainPlayerSkillList;
        for (int i = 0; i < skills.Length; i++)
        {
            if (!skills[i].IsValid())
            {
                continue;
            }
            Tab_SkillEx skillEx = TableManager.GetSkillExByID(skills[i].SkillExId, 0);
            if (null != skillEx && skillEx.SkillBaseId == nSkillBaseId)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// True when another learned skill shares the mutex group; a group id of 0 or less is none.
    /// </summary>
    public bool IsHaveMutexSkill(int nMutexId, int nSkillBaseId)
    {
        if (nMutexId <= 0)
        {
            return false;
        }
        MainPlayerSkillStruct[] skills = GameManager.PlayerDataPool.MainPlayerSkillList;
        for (int i = 0; i < skills.Length; i++)
        {
            if (!skills[i].IsValid() || skills[i].SkillAddPoint <= 0)
            {
                continue;
            }
            Tab_SkillEx skillEx = TableManager.GetSkillExByID(skills[i].SkillExId, 0);
            if (null == skillEx || skillEx.SkillBaseId == nSkillBaseId)
            {
                continue;
            }
            Tab_SkillLevelUp levelUp = TableManager.GetSkillLevelUpByID(skillEx.Id, 0);
            if (null != levelUp && levelUp.MutexId == nMutexId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The checks of the skill window for the next level: layer open, no mutex skill, below the
    /// level cap, player level reached and a skill point left.
    /// </summary>
    public bool IsSkillCanLevelUp()
    {
        if (null == m_SkillExTab || null == ObjManager.MainPlayer || null == GameManager.PlayerDataPool)
        {
            return false;
        }
        int nSkillId = m_SkillExTab.Id;
        if (m_nSkillAddPoint != m_SkillExTab.SkillLev)
        {
            nSkillId = Obj_MainPlayer.FindSkillExIdByLev(m_SkillExTab.SkillBaseId, m_nSkillAddPoint, m_SkillExTab.Id);
        }
        Tab_SkillLevelUp levelUp = TableManager.GetSkillLevelUpByID(nSkillId, 0);
        if (null == levelUp)
        {
            return false;
        }
        Tab_SkillEx nextEx = TableManager.GetSkillExByID(levelUp.NextSkillId, 0);
        Tab_SkillLevelUp nextLevelUp = TableManager.GetSkillLevelUpByID(levelUp.NextSkillId, 0);
        if (null == nextEx || null == nextLevelUp)
        {
            return false;
        }
        int nSamsara = 0;
        int nSamsaraLev = 0;
        Utils.CalcSamsara(ObjManager.MainPlayer.Level, ref nSamsara, ref nSamsaraLev);
        int nMaxLev = nSamsara > 0 ? levelUp.MaxLevSamsara : levelUp.MaxLevBeforeSamsara;

        if (nextLevelUp.NeedMinLayer > GameManager.PlayerDataPool.SkillLayer)
        {
            return false;
        }
        if (IsHaveMutexSkill(nextLevelUp.MutexId, nextEx.SkillBaseId))
        {
            return false;
        }
        if (m_nSkillAddPoint >= nMaxLev)
        {
            return false;
        }
        if (nextLevelUp.NeedMinLevel > ObjManager.MainPlayer.Level)
        {
            return false;
        }
        return GameManager.PlayerDataPool.SkillRemaimPoint > 0;
    }

    public void ShowSelectHight(bool bShow)
    {
        if (null != m_SelectHighlight)
        {
            m_SelectHighlight.SetActive(bShow);
        }
    }

    public void OnItemClick()
    {
        if (null != UIControllerBase<SkillInfoLogic>.Instance())
        {
            UIControllerBase<SkillInfoLogic>.Instance().CurSelItem = this;
        }
    }
}
