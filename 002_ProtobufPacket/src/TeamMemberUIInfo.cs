/*
 * Drives one team-member slot in the team list UI. UpdateInfo caches the member's guid, name,
 * profession, slot index and type. It then writes the name, level, VIP, head, family icon, HP bar
 * and follow, leave and captain markers into the NGUI widgets, and decides whether to dim the
 * slot. Dimming runs through a 0.8 second Invoke of HalfShow or FullShow, tracked by m_bInited and
 * m_bIsHalfShow, which OnDisable cancels and resets. CleanUp clears the cached data, and
 * OnItemClick passes the slot to the TeamList singleton unless the member is a robot.
 */
using System;
using UnityEngine;

public class TeamMemberUIInfo : MonoBehaviour
{
    public UILabel m_MemberName;
    public UILabel m_LevelText;
    public UISprite m_HP;
    public GameObject SprHightlight;
    public GameObject SprLeave;
    public GameObject SprFollow;
    public GameObject SprCaptain;
    public UISprite m_HeadPic;
    public UILabel m_VipLevelLabel;
    public UISprite m_FamilyIcon;

    public GameObject m_GuildStuffFightIcon = null;

    // data
    ulong m_Guid = ulong.MaxValue;
    string m_PlayerName = string.Empty;
    bool m_bFollow = false;
    int m_PlayerProf = 0;
    int m_nIndex = 0;

    /// <summary>
    /// False until the first UpdateInfo after the object is enabled. That first update then
    /// schedules a dim or undim even when m_bIsHalfShow already matches.
    /// </summary>
    bool m_bInited = false;
    /// <summary>
    /// Holds the dim state chosen by the last UpdateInfo. It is set at once, while the visible
    /// change lands 0.8 seconds later.
    /// </summary>
    bool m_bIsHalfShow = false;
    public ulong Guid{
        get{return m_Guid;}
    }
    public bool Follow{
        get{return m_bFollow;}
    }
    public string PlayerName{
        get{return m_PlayerName;}
    }    
    public int PlayerProf{
        get{return m_PlayerProf;}
    }
    public int Index{
        get{return m_nIndex;}
    }
    int m_nMemType = 0;
    /// <summary>
    /// Name effect color for the local player's own slot. Other members get the samsara or normal
    /// effect color instead.
    /// </summary>
    private static Color SelfNameEffectColor = new Color((float)11.0/255, (float)91.0/255, (float)0/255, 1.0f);
    private static Color NameColor = new Color((float)255.0/255, (float)255.0/255, (float)255.0/255, 1.0f);
    private static Color NomalLvColor = new Color((float)47.0/255, (float)239.0/255, (float)230.0/255, 1.0f);
    private static Color SamsaraLvColor = new Color((float)255.0/255, (float)238.0/255, (float)51.0/255, 1.0f);
    private static Color NomalEffectColor = new Color((float)11.0/255, (float)113.0/255, (float)177.0/255, 1.0f);
    private static Color SamsaraEffectColor = new Color((float)107.0/255, (float)66.0/255, (float)6.0/255, 1.0f);
    private static string SelfHPSpr = "xuetiaolv";
    private static string HPSpr = "xuetiaohong";
    /// <summary>
    /// Resets the cached data to the empty-slot state and the HP sprite to HPSpr, because
    /// UpdateInfo only ever switches the sprite to SelfHPSpr. m_nIndex and the dim flags are left
    /// as they are.
    /// </summary>
    public void CleanUp()
    {
        m_Guid = ulong.MaxValue;
        m_PlayerName = string.Empty;
        m_PlayerProf = 0;
        m_bFollow = false;
        m_nMemType = 0;

        if (m_HP)
        {
            m_HP.spriteName = HPSpr;
        }
    }

    public void UpdateInfo(TeamMember member, int index)
    {
        if (member == null)
        {
            return;
        }

        // A guid of ulong.MaxValue means no player, so the slot keeps whatever it showed before.
        if (member.Guid == ulong.MaxValue)
        {
            return;
        }

        // Clamps the slot index to 0..4, so 7 becomes 4 and -2 becomes 0.
        if (index < 0) index = 0;
        if (index >= 5) index = 4;

        m_nIndex = index;
        m_Guid = member.Guid;
        m_bFollow = (member.MemberState == 1);
        m_PlayerName = member.MemberName;
        m_PlayerProf = member.Profession;
        m_nMemType = member.MemType;

        if (m_HeadPic)
        {
            m_HeadPic.spriteName = Team.GetTeamHeadPic(member.Profession);
        }

        if (m_FamilyIcon)
        {
            m_FamilyIcon.spriteName = GameManager.PlayerDataPool.TeamInfo.GetFamilyPic(member.FamilyGuid);
        }

        //LvText
        if (null != m_LevelText)
        {
            Color lvColor = member.IsSamsara()? SamsaraLvColor:NomalLvColor;
            Color lvEffectcolor = member.IsSamsara() ? SamsaraEffectColor : NomalEffectColor;

            // The current alpha is copied into the target color, so the comparison only looks at
            // RGB and the label keeps the alpha set by SetShowColor. The color is assigned only
            // when it differs.
            lvColor.a = m_LevelText.color.a;
            if (m_LevelText.color != lvColor)
            {
                m_LevelText.color = lvColor;
            }
            lvEffectcolor.a = m_LevelText.effectColor.a;
            if (lvEffectcolor != m_LevelText.effectColor)
            {
                m_LevelText.effectColor = lvEffectcolor;
            }
			m_LevelText.text = Utils.GetLevelName(member.Level);
        }

        if (null != m_VipLevelLabel)
        {
            if (member.VipLevel > 0)
            {
                m_VipLevelLabel.text = string.Format("VIP{0}", member.VipLevel);
            }
            else
            {
                m_VipLevelLabel.text = string.Empty;
            }
        }

        if (null != m_MemberName)
        {
            Color nameEffectColor = member.IsSamsara() ? SamsaraEffectColor : NomalEffectColor;

            if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.GUID == member.Guid)
            {
                nameEffectColor = SelfNameEffectColor;
            }
            nameEffectColor.a = m_MemberName.effectColor.a;
            if (nameEffectColor != m_MemberName.effectColor)
            {
                m_MemberName.effectColor = nameEffectColor;
            }

            Color nameColor = NameColor;
            nameColor.a = m_MemberName.color.a;
            if (m_MemberName.color != nameColor)
            {
                m_MemberName.color = nameColor;
            }

            m_MemberName.text = member.MemberName;
        }

        if (null != m_HP && member != null)
        {
            if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.GUID == member.Guid)
            {
                // Only the local player's bar switches to SelfHPSpr. Other members keep the sprite
                // already set, which CleanUp resets to HPSpr.
                m_HP.spriteName = SelfHPSpr;
            }

            // A MaxHP of 0 shows a full bar instead of dividing by zero. Otherwise, HP 300 of
            // MaxHP 1200 gives a fill of 0.25.
            if (member.MaxHP == 0)
            {
                m_HP.fillAmount = 1.0f;
            }
            else
            { 
                m_HP.fillAmount = ((float)member.HP) / ((float)member.MaxHP);
            }
        }

        // State 0 hides both markers, 1 shows the follow marker, and any other value shows the
        // leave marker.
        if (member.MemberState == 0)
        {
            SetNomal();
        }
        else if (member.MemberState == 1)
        {
            SetFollow();
        }
        else
        {
            SetLeave();
        }

        if (SprCaptain) 
        {
            if (null != ObjManager.MainPlayer && ObjManager.MainPlayer.IsTeamLeader(member.Guid))
            {
                SprCaptain.SetActive(true);
            }
            else
            {
                SprCaptain.SetActive(false);
            }
        }
 

		// Dims only a normal, present member who is not the local player. That happens when the
		// local player is missing from the team data, is in another scene class or instance, or,
		// outside copy scenes, is farther than m_fTeamFactorScope.
		bool isShowHalf = false;
		if(member.MemType == (int)Team.TEAM_MEM_TYPE.TMT_NORMAL
           && member.MemberState != (int)Team.TEAM_MEM_STATE.TMS_LEAVE
           && null != ObjManager.MainPlayer
           && ObjManager.MainPlayer.GUID != member.Guid
		   && null != GameManager.CurActiveScene)
		{
			TeamMember mainPlayerMemBer = GameManager.PlayerDataPool.TeamInfo.GetTeamMember(ObjManager.MainPlayer.GUID);
			if (mainPlayerMemBer == null)
			{
				isShowHalf = true;
			}
			else if (member.SceneClassID != mainPlayerMemBer.SceneClassID
            		 || member.SceneInstID != mainPlayerMemBer.SceneInstID)
            {
                isShowHalf = true;
            }
			else if (!GameManager.CurActiveScene.IsCopyScene())
            {
                float dis = Vector3.Distance(member.ScenePos, mainPlayerMemBer.ScenePos);
				if (dis > Games.GlobeDefine.GlobeVar._GameConfig.m_fTeamFactorScope)
                {
                    isShowHalf = true;
                }
            }
		}

        if (isShowHalf)
        {
            // A change is scheduled only on the first update after enabling or when the dim state
            // flips, so repeated identical results do not invoke again.
            if (!m_bInited || !m_bIsHalfShow)
            {
                Invoke("HalfShow", 0.8f);
            }
        }
        else
        {
            if (!m_bInited || m_bIsHalfShow)
            {
                Invoke("FullShow", 0.8f);
            }
        }

        if (!m_bInited)
        {
            m_bInited = true;
        }
        m_bIsHalfShow = isShowHalf;

        GuildStuffFightData.UpdateGuildStuffFightIcon(m_GuildStuffFightIcon, member.m_gsfData);
    }

    /// <summary>
    /// Robot members ignore clicks. Others are passed to the TeamList singleton when it exists.
    /// </summary>
    public void OnItemClick()
    {
        if (m_nMemType == (int)Team.TEAM_MEM_TYPE.TMT_ROBOT)
        {
            return;
        }

        if (TeamList.Instance() != null)
            TeamList.Instance().OnItemClick(this);
    }

    public void EnableHighlight(bool bEnable)
    {
        if (SprHightlight != null)
        { 
            SprHightlight.SetActive(bEnable);
        }
    }

    void SetFollow()
    {
        if (SprFollow != null)
        {
            SprFollow.SetActive(true);
        }

        if (SprLeave != null)
        {
            SprLeave.SetActive(false);
        }
    }

    void SetLeave()
    {
        if (SprFollow != null)
        {
            SprFollow.SetActive(false);
        }

        if (SprLeave != null)
        {
            SprLeave.SetActive(true);
        }
    }

    public void SetNomal()
    {
        if (SprFollow != null)
        {
            SprFollow.SetActive(false);
        }
        
        if (SprLeave != null)
        {
            SprLeave.SetActive(false);
        }
    }

    /// <summary>
    /// Sets the alpha of each UIWidget returned from this object's children, 1 for full and 0.5 for
    /// dimmed.
    /// </summary>
    void SetShowColor(bool fullShow)
    {
        float alpha = fullShow ? 1 : 0.5f;
        Component[] uilabels = gameObject.GetComponentsInChildren<UIWidget>();
        for (int index = 0; index < uilabels.Length; ++index)
        {
            ((UIWidget)uilabels[index]).alpha = alpha;
        }
    }

    void FullShow()
    {
        SetShowColor(true);
    }

    void HalfShow()
    {
        SetShowColor(false);
    }

    /// <summary>
    /// Cancels any pending HalfShow or FullShow and clears m_bInited, so the next UpdateInfo after
    /// re-enabling applies the dim state again.
    /// </summary>
    void OnDisable()
    {
        CancelInvoke("HalfShow");
        CancelInvoke("FullShow");
        m_bInited = false;
    }
}
