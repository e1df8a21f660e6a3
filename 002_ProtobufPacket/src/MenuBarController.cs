/*
 * Drives the in-game menu bar: button handlers that open feature windows, and the red-dot objects
 * that flag pending items. Awake and OnDestroy keep a static instance. OnEnable recomputes every
 * dot and subscribes two of the update methods to three PlayerData events, and OnDisable removes
 * them, so the dots follow data changes only while the bar is enabled. Many handlers first check
 * their entry in m_FuncBtnLock, then a config switch, and only then open a window through
 * UIManager, showing a centre notice when a check fails. HandlePlayerLevelUp passes level-ups on
 * to every lock.
 */
using Games;
using Games.GlobeDefine;
using Games.Table;
using System;
using UnityEngine;

public class MenuBarController : MonoBehaviour
{
    public GameObject m_TeamTiShiGameObj;
    public GameObject m_SkillTiShiGameObj;
    public GameObject m_GuildTiShiGameObj;
	public GameObject m_VisualRed;
	public GameObject m_SpiritsTiShiGameObj;
    public GameObject m_FellowTiShiGameObj;
    public GameObject m_RoleViewRed;
	public GameObject m_ZhuyuanRed;
	public GameObject m_SecPasswordRed;
    public GameObject m_QiangHuaTiShiGameObj;
    public GameObject m_SoulBodyRed;
    public GameObject m_ExQiankunCoinRed;

    public static bool m_OpenSpirits = false;

    /// <summary>
    /// Sized to BtnLockIndex.Max, which is 8, and indexed by casting the enum, so the entries must
    /// follow the enum order.
    /// </summary>
    public FuncBtnLock[] m_FuncBtnLock = new FuncBtnLock[(int)BtnLockIndex.Max];

    /// <summary>
    /// Max is only the entry count, not a button.
    /// </summary>
    public enum BtnLockIndex
    {
        MagicWeapon,
        Fellow,
        TianGong,
        Guild,
        Family,
        Strenthen,
        Master,
        SoulBody,
        Max,
    }

    // 单例
    private static MenuBarController m_Instance = null;

    /// <summary>
    /// Returns null before Awake and after OnDestroy.
    /// </summary>
    public static MenuBarController Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        // Skill, team, guild, spirits, fellow and strengthen dots are worked out only here, each
        // time the bar is enabled.
        ChecShowTiShi();

		// Each enable adds one subscription and each disable removes it, so every event keeps one
		// handler while the bar is active.
		PlayerData.delegateNewFashionListChange += UpdateVisualRed;
		PlayerData.delegateNewTransStoneListChange += UpdateVisualRed;

        PlayerData.delegateGeneLevelChanged += UpdateRoleViewRed;

		// Events report only later changes, so the current state is applied once here.
		UpdateVisualRed();
		UpdateRoleViewRed();
		UpdateZhuYuanRed();
		UpdateSecPasswordRed();
        UpdateSoulBodyRed();
        UpdateExQiankunCoinRed();
	}

    void OnDisable()
    {
		PlayerData.delegateNewFashionListChange -= UpdateVisualRed;
		PlayerData.delegateNewTransStoneListChange -= UpdateVisualRed;
        PlayerData.delegateGeneLevelChanged -= UpdateRoleViewRed;
    }


    private void ChecShowTiShi()
    {
        if (GameManager.PlayerDataPool != null)
        {
            // The skill dot lights when either the skill flag or the talent flag is set, and stays
            // off with no data pool.
            if (GameManager.PlayerDataPool.NeedShowSkillRedDot || GameManager.PlayerDataPool.NeedShowTalentRedDot)
            {
                m_SkillTiShiGameObj.SetActive(true);
            }
            else
            {
                m_SkillTiShiGameObj.SetActive(false);
            }
        }
        else
        {
            m_SkillTiShiGameObj.SetActive(false);
        }

        // The team dot lights for one or more applicants.
        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.TeamInfo.GetTeamApplicantCount() > 0)
        {
            m_TeamTiShiGameObj.SetActive(true);
        }
        else
        {
            m_TeamTiShiGameObj.SetActive(false);
        }


        // The guild dot is cleared first and then lit if any of guild notice indices 0 to 3
        // reports one; the loop keeps querying after a hit.
        m_GuildTiShiGameObj.SetActive(false);
        if (GameManager.PlayerDataPool.IsHaveGuild())
        {
            for (int i = 0; i < 4; i++)
            {
                if (GameManager.PlayerDataPool.GuildInfo.GetTiShi(i))
                {
                    m_GuildTiShiGameObj.SetActive(true);
                }
            }
        }

		//时装新品提醒
		m_VisualRed.SetActive (GameManager.PlayerDataPool.FashionInfo.IsHaveNewFashion());

        //御灵的红点提示
		m_SpiritsTiShiGameObj.SetActive (SpiritsData.GetIsTipMenuBar ());

        // 伙伴红点提示
        m_FellowTiShiGameObj.SetActive(GameManager.PlayerDataPool.IsNeedFellowRedPoint());

        // 强化提醒
        m_QiangHuaTiShiGameObj.SetActive(IsNeedQiangHuaRed());
    }

    /// <summary>
    /// 需要强化提醒为true
    /// </summary>
    /// <returns></returns>
    private bool IsNeedQiangHuaRed()
    {
        // 打磨红点
        if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level >= 166)
        {
            // The polish check needs a main player at level 166 or higher; a state value of 1
            // lights the dot.
            int nPoslishState = PlayerCommonData.GetCommonData(COMMONDATA.CD_POLISHEQUIP_GETSTATE);
            if (nPoslishState == 1)
            {
                return true;
            }
        }

        // 镶嵌宝石类型解锁  宝石提示
        if (GemData.IsGemIndexLevelOpen(6, 0) == true 
            && PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_GEMSET_FIRST_CLICK) == false)
        {
            return true;
        }

        // 满槽甲乙可镶嵌四级宝石红点
        if (GemData.IsGemIndexLevelOpen(6, 3) == true
            && GemData.IsGemIndexAllEmpty(3) == true
            && PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_FIRST_CLICK_4SLOT_GEM) == false)
        {
            return true;
        }

        // The three checks run in order: polish state, then the first gem slot unlocked but not
        // yet clicked, then gem index 3 unlocked with every slot empty and not yet clicked. The
        // first that holds returns true.
        return false;
    }

	private void UpdateVisualRed()
	{
		// Unlike the check in ChecShowTiShi, this also counts new transform stones; both the
		// fashion event and the transform-stone event call it.
		m_VisualRed.SetActive (GameManager.PlayerDataPool.FashionInfo.IsHaveNewFashion() || GameManager.PlayerDataPool.PlayerTransStone.IsHaveNewTransStone());
	}
    public void OnSetupClick(GameObject obj)
    {
    }

    public void OnBackPack()
    {
        UIManager.ShowUI(UIInfo.Knapsack, null, null);
    }


    public void OnMasterRoot()
    {
        // Notice 3762 is the message each locked button shows.
        if (m_FuncBtnLock[(int)BtnLockIndex.Master].Locked)
        {
            Utils.CentreNotice(3762);
            return;
        }
        UIManager.ShowUI(UIInfo.MasterRoot, null, null);
    }

    // 打开法宝
    public void OnMagicWaepon()
    {
        // The lock check comes before the talisman config switch, so a locked button never reaches
        // notice 4385.
        if (m_FuncBtnLock[(int)BtnLockIndex.MagicWeapon].Locked)
        {
            Utils.CentreNotice(3762);
            return;
        }

        // 法宝功能控制
        if (!GlobeVar._GameConfig.m_bOpenTalismanFunction )
        {
            //功能开发中，敬请期待
            Utils.CentreNotice("#{4385}");
            return;
        }

        UIManager.ShowUI(UIInfo.MagicWeapon, null, null);
    }


    /// <summary>
    /// 角色试图，红点提示，基因
    /// </summary>
    public void OnRoleView()
    {
        UIManager.ShowUI(UIInfo.RoleView, null, null);
    }

    /// <summary>
    /// 装备强化系统主界面
    /// </summary>
    public void OnStrenthenClick()
	{
        if (m_FuncBtnLock[(int)BtnLockIndex.Strenthen].Locked)
        {
            Utils.CentreNotice(3762);
            return;
        }

        UIManager.ShowUI(UIInfo.EquipIntensity, null, null);
	}

    // 天工玉册
    public void OnTianGongClick()
    {
        if (m_FuncBtnLock[(int)BtnLockIndex.TianGong].Locked)
        {
            Utils.CentreNotice(3762);
            return;
        }

        // 生产功能控制
        if (!GlobeVar._GameConfig.m_bOpenLiveSkill)
        {
            Utils.CentreNotice(4429);
            return;
        }

        UIManager.ShowUI(UIInfo.TianGongRoot, null, null);
    }

    public void OnRankClick()
    {
        RankWindow.ShowRankWindow(1);
    }

    public void OnMisLogClick()
    {
        UIManager.ShowUI(UIInfo.MisInfoRoot, null, null);
    }

    public void OnTeamClick()
    {
        UIManager.ShowUI(UIInfo.Team, null, null);
    }

    public void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.MenuBar);
    }

    // 社会界面
    public void OnSocialClick()
    {
        // UIManager passes the load result to OnSocialLoaded.
        UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded, null);
    }

    // 社会界面加载成功
    public void OnSocialLoaded(bool bSuccess, object param)
    {
        if (bSuccess == false)
        {
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        ulong MeGuid = ObjManager.MainPlayer.GUID;

        if (SocialRootController.Instance() != null)
        {
            SocialRootController.Instance().OpenRelation();

            // 查看是否有未读聊天信息
            int nNewestContractUnreadCount = PersonalChatData.PlayerChatData.GetNewestConstractUnreadCount(MeGuid.ToString());

            // With unread chat, the relation list opens on the chat tab and the newest chat friend
            // is copied into RelationToFriend; if no such friend is found, it falls back to the
            // normal list.
            if (nNewestContractUnreadCount > 0)
            {
                // 打开列表且默认选中聊天好友
                SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;

                // 获取最新聊天好友
                Relation PrivateChatFriend = PersonalChatData.PlayerChatData.GetNewestChatRelation(MeGuid.ToString());

                if (PrivateChatFriend != null)
                {
                    SocialRootController.RelationToFriend.Guid = PrivateChatFriend.Guid;
                    SocialRootController.RelationToFriend.Profession = PrivateChatFriend.Profession;
                    SocialRootController.RelationToFriend.Name = PrivateChatFriend.Name;
                }
                else
                {
                    SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_NORMAL;
                }
            }
            else
            {
                SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_NORMAL;
            }
            // Runs after EnterRelationType is set, so the panel is built with the chosen entry
            // type.
            SocialRootController.Instance().UpdateRelationPanel();
        }

    }

    public void OnStorageClick()
    {
        UIManager.ShowUI(UIInfo.WareHouse, null, null);
    }

    // 打开设置窗口
    public void OnClickSystemSet()
    {
        UIManager.ShowUI(UIInfo.SystemSet, null, null);
    }


    // 公会
    public void OnGuildClick()
    {
        if (m_FuncBtnLock[(int)BtnLockIndex.Guild].Locked)
        {
            Utils.CentreNotice(3762);
            return;
        }

        if (!GlobeVar._GameConfig.m_bOpenGuild)
        {
            Utils.CentreNotice(3540);
            return;
        }

        // Guild windows are refused in the big world with notice 6793.
        if (GameManager.IsInBigWorld)
        {
            Utils.CentreNotice(6793);
            return;
        }

        // A guild guid of ulong.MaxValue opens the guild list in normal mode; any other value
        // opens the guild root window.
        if (GameManager.PlayerDataPool.GuildInfo.GuildGuid == ulong.MaxValue)
        {
            GuildListController.m_GuildListOpenType = GUILD_LIST_OPEN_TYPE.NORMAL;
            UIManager.ShowUI(UIInfo.GuildListRoot, null, null);
        }
        else
        {
            UIManager.ShowUI(UIInfo.GuildRoot, null, null);
        }
    }

    // 家族 剑会修真入口
    public void OnFamilyClick()
    {
        // When the sword team is open it skips the family lock and the config checks entirely.
        if (SwordTeam.IsOpenSwordTeam == true)
        {
            SwordTeamController.OpenSwordTeamUI(SwordTeamController.OPEN_TYPE.OPEN_TYPE_INVALID, false);
            return;
        }

        if (m_FuncBtnLock[(int)BtnLockIndex.Family].Locked)
        {
            Utils.CentreNotice(3762);
            return;
        }

        // 家族系统功能控制
        if (!GlobeVar._GameConfig.m_bOpenFamily)
        {
            Utils.CentreNotice(2250);
            return;
        }

        UIManager.ShowUI(UIInfo.FamilyRoot, null, null);
    }

    // 打开技能窗口
    public void OnSkillClick()
    {
        UIManager.ShowUI(UIInfo.SkillRoot, null, null);
    }

    // 伙伴界面 
    public void OnPetClick()
    {
        if (m_FuncBtnLock[(int)BtnLockIndex.Fellow].Locked)
        {
            Utils.CentreNotice(3762);
            return;
        }
        // 伙伴系统功能控制
        if (!GlobeVar._GameConfig.m_bOpenFellow)
        {
            Utils.CentreNotice(4205);
            return;
        }

        int nFellowCount = GameManager.PlayerDataPool.FellowPack.GetFellowCount();
        // With the picture switch off, the window opens only if at least one fellow exists; a
        // count of zero gives notice 4205.
        if (!GlobeVar._GameConfig.m_bOpenFellowPicture && nFellowCount <= 0)
        {
            //暂未开启聊斋志异系统
            Utils.CentreNotice(4205);
            return;
        }
        UIManager.ShowUI(UIInfo.PetRoot, null, null);
    }

    // 美颜
    public void OnBeautifulClick()
    {
        UIManager.ShowUI(UIInfo.BeautifulRoot, null, null);
    }

    /// <summary>
    /// 乾坤袋
    /// </summary>
    public void OnQianKunDaiClick()
    {
        QianKunDaiController.ShowBagualuFrame();
       
        
    }

    //御灵
    public void OnSpiritsClick()
    {

        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // 御灵功能控制
        if (!SpiritsData.functionIsOpen)
        {
            Utils.CentreNotice(3762);
            return;
        }
        if (ObjManager.MainPlayer.Level < SpiritsData.functionOpenLevel)
        {
            // String 3631 is filled with the required level.
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{3631}", SpiritsData.functionOpenLevel));
            return;
        }

        if (SpiritsData.GetIsTipSpirits())
        {
            // When the spirits tip applies, today's day number, taken from local time, is stored
            // in preferences before the window opens.
            PlayerPreferenceData.SpiritsLevelRetDotTipDay = Utils.DateToNumeralDay(System.DateTime.Now);
        }
        UIManager.ShowUI(UIInfo.SpiritsRoot, null, null);
    }

    // 演武堂
    public void OnLiveShowClick()
    {

        if(GlobeVar._GameConfig.m_bLiveShowOpen)
        {
            UIManager.ShowUI(UIInfo.LiveShowRoot, null, null);
        }
        else
        {
            Utils.CentreNotice(3540);
        }

    }



    // 等级提升解锁
    public void HandlePlayerLevelUp()
    {
        for (int nIndex = 0; nIndex < m_FuncBtnLock.Length; ++nIndex)
        {
            m_FuncBtnLock[nIndex].HandlePlayerLevelUp();
        }
    }

    /// <summary>
    /// 更新角色试图的红点
    /// </summary>
    private void UpdateRoleViewRed()
    {
        bool bGeneIsHaveRedPoints = GameManager.PlayerDataPool.IsShowGeneRed();
        bool bIsShowPsychicRed = GameManager.PlayerDataPool.IsShowPsychicRed();
        bool bIsShowPeiYuanRed = GameManager.PlayerDataPool.IsShowPeiYuanRed();
        // Any one of the gene, psychic or peiyuan flags lights the dot.
        m_RoleViewRed.SetActive(bGeneIsHaveRedPoints || bIsShowPsychicRed || bIsShowPeiYuanRed);
    }

    private void UpdateZhuYuanRed()
    {
        m_ZhuyuanRed.SetActive(AutoPlayerData.IsNeedShowZhuYuanRed);
    }

	private void UpdateSecPasswordRed()
	{
		// With the feature switched off or its data missing, the dot is hidden.
		if (!GlobeVar._GameConfig.m_IsOpenSecPassword)
		{
			m_SecPasswordRed.SetActive(false);
			return;
		}

		if ( GameManager.PlayerDataPool.PlayerSecPassWordData == null )
		{
			m_SecPasswordRed.SetActive(false);
			return;
		}
		// The dot shows only while today's dot is unread and no secondary password has been set.
		bool bIsOpenRedPoint = !GameManager.PlayerDataPool.PlayerSecPassWordData.IsTodayRedPointReaded 
								&& !GameManager.PlayerDataPool.PlayerSecPassWordData.IsSecPasswordSetted;
		m_SecPasswordRed.SetActive(bIsOpenRedPoint);
	}

    public void UpdateSoulBodyRed()
    {
        m_SoulBodyRed.SetActive(GameManager.PlayerDataPool.IsShowSoulBodyRed());
    }

    public void UpdateExQiankunCoinRed()
    {
        if(QianKunCoinExchangeWindow.ShowRedHelp()==true)
        {
            m_ExQiankunCoinRed.SetActive(true);
        }
        else
        {
            m_ExQiankunCoinRed.SetActive(false);
        }
    }

    // 大衍法诀
    public void OnSoulBodyClick()
    {
        if (!GlobeVar._GameConfig.m_IsOpenSoulBody)
        {
            Utils.CentreNotice(4205);
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }
        // It is blocked only when the lock is set and the level is also below the configured open
        // level; meeting either condition lets it open.
        if (m_FuncBtnLock[(int)BtnLockIndex.SoulBody].Locked
            && ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_OpenSoulBodyLevel)
        {
            Utils.CentreNotice(3762);
            return;
        }
        // Marks today's tip as given before the window opens.
        GameManager.PlayerDataPool.SetSoulBodyAlreadyTipToday();
        SoulBodyController.ShowNormal();
    }
}
