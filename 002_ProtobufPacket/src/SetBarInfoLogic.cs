/*
 * Fills the two icon columns of the skill bar page each time the page is enabled: the left one
 * from the main player's skill list and the right one from the skill bar slots. Both columns find
 * a skill's icon by going from its SkillEx row to that row's SkillBase row, and show nothing when
 * either row is missing.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// Skill bar page of the skill window: on the left the active skills the player has learned, on the
/// right what the skill bar holds (PlayerDataPool.SkillBarList), both as skill icons.
/// </summary>
public class SetBarInfoLogic : UIControllerBase<SetBarInfoLogic>
{
    private const int SkillBarCount = 10;

    public UISprite[] m_LeftSkillIcons;
    public UISprite[] m_BarSkillIcons;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        UpdateLeftView();
        UpdateRightView();
    }

    /// <summary>
    /// Returns null when the SkillEx row or its SkillBase row is missing, so the caller can show an
    /// empty slot.
    /// </summary>
    static string GetSkillIcon(int nSkillExId)
    {
        Tab_SkillEx skillEx = TableManager.GetSkillExByID(nSkillExId, 0);
        if (null == skillEx)
        {
            return null;
        }
        Tab_SkillBase skillBase = TableManager.GetSkillBaseByID(skillEx.SkillBaseId, 0);
        return null != skillBase ? skillBase.Icon : null;
    }

    public void UpdateLeftView()
    {
        int nIcon = 0;
        MainPlayerSkillStruct[] skills = GameManager.PlayerDataPool.MainPlayerSkillList;
        // nIcon counts filled icons separately from i, so skipped skills leave no gaps; once every
        // icon is filled, the rest of the list is not read.
        for (int i = 0; i < skills.Length && nIcon < m_LeftSkillIcons.Length; i++)
        {
            if (!skills[i].IsValid())
            {
                continue;
            }
            Tab_SkillEx skillEx = TableManager.GetSkillExByID(skills[i].SkillExId, 0);
            Tab_SkillBase skillBase = null != skillEx ? TableManager.GetSkillBaseByID(skillEx.SkillBaseId, 0) : null;
            if (null == skillBase || skillBase.SkillClass != (int)SKILLKIND.SKILL_ACTIVE)
            {
                continue;
            }
            m_LeftSkillIcons[nIcon].spriteName = skillBase.Icon;
            m_LeftSkillIcons[nIcon].gameObject.SetActive(true);
            nIcon++;
        }
        // Icons after the last active skill are hidden, which also clears any that an earlier
        // refresh showed.
        for (int i = nIcon; i < m_LeftSkillIcons.Length; i++)
        {
            m_LeftSkillIcons[i].gameObject.SetActive(false);
        }
    }

    public void UpdateRightView()
    {
        for (int i = 0; i < m_BarSkillIcons.Length; i++)
        {
            string szIcon = null;
            // The bar has SkillBarCount slots, -1 when empty.
            if (i < SkillBarCount && GameManager.PlayerDataPool.SkillBarList[i] >= 0)
            {
                szIcon = GetSkillIcon(PlayerData.GetSkillIdFromBarInfo(GameManager.PlayerDataPool.SkillBarList[i]));
            }
            // Unlike the left column, bar icons stay active: an empty slot, or one past
            // SkillBarCount, gets an empty sprite name.
            m_BarSkillIcons[i].spriteName = null != szIcon ? szIcon : string.Empty;
        }
    }
}
