/*
 * Runs the guild management tab. On enable, it registers with the guild controller as the manage
 * tab and as its refresh callback, then either requests guild info or refreshes from cached data.
 * A refresh fills the level, progress, job names, demise widgets and quick-join state, and redraws
 * the authority toggles for the selected job. Only the chief can flip toggles, never for job 0,
 * and each flip sends the job's whole bit set. FixedUpdate keeps the demise countdown current.
 */
using System.Collections;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

public class GuildManageLogic : MonoBehaviour
{
	public UILabel m_GuildLevelLabel;
	public UILabel[] m_GuildJobNameLabel;
	public GameObject m_GuildLevelUpWnd;
	public UILabel m_GuildMaintanceLabel;
	public UILabel m_GuildFund;
	public UILabel m_GuildVitality;
	public GameObject[] m_GuildAuthorityToggle;
	public GuildJobRenameLogic m_GuildJobRenameWnd;
	public GameObject			m_StopDemiseBtn;
	public GameObject			m_DemiseDescript;
	public GameObject			m_DemiseProgress;
	public UILabel				m_DemiseLeftTimeLabel;
	public GameObject			m_AcceptQuickJoin;			//一键加入	
	public GameObject			m_AcceptQuickJoinFlag;
	public GameObject			m_LevelUpTiShi;
	public GameObject			m_Welfare;

	/// <summary>
	/// Static, so it persists across disable and re-enable. This class only ever sets it to true;
	/// while it is true, quick-join toggle clicks are ignored.
	/// </summary>
	public static bool			m_bAcceptQuickJoinCD = false;


	public TabController		m_TabGuildJobController;		//职位子面板

	/// <summary>
	/// Requirements cached from the current level's table row. They stay 0 until a row is found,
	/// which lets the level-up checks pass.
	/// </summary>
	int m_nLevelUpVitality	= 0;
	int m_nLevelUpContribute = 0;
	/// <summary>
	/// Job index (0 to 5) whose authority bits the toggles display.
	/// </summary>
	int m_nCurSelectGuildJob = 0;

	void OnEnable()
	{
		if ( null != GuildController.Instance() )
		{
			GuildController.Instance().CurListType = GuildController.GUILD_TAB_TYPE.GUILD_TAB_MANAGE;
			// Removed again in OnDisable, so the controller stops refreshing this tab while it is
			// hidden.
			GuildController.Instance().delGuildTabChanged = UpdateGuildManageData;
		}
		
		if ( null != ObjManager.MainPlayer )
		{
			if ( ObjManager.MainPlayer.NeedRequestGuildInfo )
			{
				ObjManager.MainPlayer.ReqGuildInfo();
			}
			else
			{
				UpdateGuildManageData();
			}
		}

		UpdateLevelUpTiShi();

		m_TabGuildJobController.delTabChanged = OnTabChanged;
		m_TabGuildJobController.ChangeTab("Chief");

		// Draws job 0 directly so the toggles match the Chief tab just selected.
		UpdateGuildAuthority(0);
	}

	void OnDisable()
	{
		if ( null != GuildController.Instance() )
		{
			GuildController.Instance().delGuildTabChanged = null;
		}
	}

	void FixedUpdate()
	{
		UpdateDemiseTime();
	}

	public void OnTabChanged(TabButton tab)
	{
		// Tab names map to job indices 0 to 4. An unknown name leaves the shown job unchanged.
		if (tab.name == "Chief")
		{
			UpdateGuildAuthority(0);
		}
		else if (tab.name == "ViceChief")
		{
			UpdateGuildAuthority(1);
		}
		else if (tab.name == "TangZhu")
		{
			UpdateGuildAuthority(2);
		}
		else if (tab.name == "Elite")
		{
			UpdateGuildAuthority(3);
		}
		else if (tab.name == "Member")
		{
			UpdateGuildAuthority(4);
		}
	}

	public void UpdateGuildManageData()
	{
		if ( null == ObjManager.MainPlayer )
		{
			return;
		}

		UpdateLevelUpTiShi();

		m_GuildLevelLabel.text = GameManager.PlayerDataPool.GuildInfo.GuildLevel.ToString();
		m_GuildMaintanceLabel.text = "0";

		Tab_GuildLevelAttr curLevelAttr = TableManager.GetGuildLevelAttrByID(GameManager.PlayerDataPool.GuildInfo.GuildLevel, 0);
		if (curLevelAttr != null)
		{
			m_nLevelUpVitality = curLevelAttr.LevelUpNeedVitality;
			m_nLevelUpContribute = curLevelAttr.LevelUpNeedContribute;
		}

		// Writes at most six names, or fewer if the label array is shorter.
		for ( int i = 0; i < m_GuildJobNameLabel.Length && i < 6; ++i )
		{
			m_GuildJobNameLabel[i].text = GameManager.PlayerDataPool.GuildInfo.GetJobName(i);
		}

		// Progress text is rewritten only when the requirement is positive, so a level with no
		// requirement keeps the previous text.
		if ( m_nLevelUpContribute > 0 )
		{
			int curContribute = GameManager.PlayerDataPool.GuildInfo.GuildContribute;
			m_GuildFund.text = StrDictionary.GetClientDictionaryString("#{73}", curContribute, m_nLevelUpContribute);
		}

		if ( m_nLevelUpVitality > 0 )
		{
			int curVitality = GameManager.PlayerDataPool.GuildInfo.GuildVitality;
			m_GuildVitality.text = StrDictionary.GetClientDictionaryString("#{73}", curVitality, m_nLevelUpVitality);
		}

		// Demise widgets show only for a chief while GuildNewChiefGuid is set to something other
		// than ulong.MaxValue.
		if ( GameManager.PlayerDataPool.IsHaveGuild() && 
			 GameManager.PlayerDataPool.IsGuildChief() && 
			 ulong.MaxValue != GameManager.PlayerDataPool.GuildInfo.GuildNewChiefGuid )
		{
			m_DemiseLeftTimeLabel.gameObject.SetActive(true);
			m_StopDemiseBtn.SetActive(true);
			m_DemiseDescript.SetActive(true);
			m_DemiseProgress.SetActive(true);
		}
		else
		{
			m_DemiseLeftTimeLabel.gameObject.SetActive(false);
			m_StopDemiseBtn.SetActive(false);
			m_DemiseDescript.SetActive(false);
			m_DemiseProgress.SetActive(false);
		}

		// Redraws the last selected job so a data refresh keeps the current tab's toggles.
		UpdateGuildAuthority(m_nCurSelectGuildJob);

		//更新一键加入标识
		m_AcceptQuickJoinFlag.SetActive(GameManager.PlayerDataPool.GuildInfo.m_bAcceptQuickJoin);
		//是否有一键加入权限
		m_AcceptQuickJoin.SetActive(GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)(GUILD_AUTHORITY.GUILD_AUTHORITY_ACCEPT_QUICK_JOIN)));

		m_Welfare.SetActive(false);
	}

	void UpdateGuildAuthority(int nJobID)
	{
		// An out-of-range index or a missing bit set leaves the toggles and the selected job
		// unchanged. Toggles beyond the bit count are not touched.
		if ( nJobID < 0 || nJobID >= 6 )
		{
			return;
		}

		BitArray ba = GameManager.PlayerDataPool.GuildInfo.GetAuthority(nJobID);
		if ( null == ba )
		{
			return;
		}

		for ( int i = 0; i < m_GuildAuthorityToggle.Length && i < ba.Count; ++i )
		{
			m_GuildAuthorityToggle[i].SetActive( ba[i] );
		}

		m_nCurSelectGuildJob = nJobID;
	}

	public void OnClickGuildLevelUpBtn()
	{
		//直接删除公会升级红点标识
		m_LevelUpTiShi.SetActive(false);
		GameManager.PlayerDataPool.GuildInfo.SetTiShi((int)(GUILD_TISHI_TYPE.GUILD_LEVEL_UP), false);

		if (null != GuildController.Instance())
		{
			GuildController.Instance().UpdateGuildTiShi();
		}

		// Level 10 or higher returns silently. The red dot above is cleared even when the level-up
		// is refused.
		if ( GameManager.PlayerDataPool.GuildInfo.GuildLevel >= 10 )
		{
			return;
		}

		if ( GameManager.PlayerDataPool.GuildInfo.GuildVitality < m_nLevelUpVitality )
		{
			Utils.CentreNotice(1538, false);			//公会活跃度不足
			return;
		}

		if ( GameManager.PlayerDataPool.GuildInfo.GuildContribute < m_nLevelUpContribute )
		{
			Utils.CentreNotice(1705, false);			//公会建设值不足
			return;
		}

		m_GuildLevelUpWnd.SetActive(true);
	}

	public void OnClickDemiseBtn()
	{
		if ( null != ObjManager.MainPlayer )
		{
			ObjManager.MainPlayer.ReqStopDemise();
		}
	}

	public void OnClickGuildActivityBtn()
	{
	}

	public void OnClickGuildAuthorityBtn(int nJobID)
	{
		// Only stores the index; the toggles are not redrawn.
		m_nCurSelectGuildJob = nJobID;
	}

	public void OnClickGuildJobRenameBtn()
	{
		m_GuildJobRenameWnd.gameObject.SetActive(true);
		m_GuildJobRenameWnd.Show(m_nCurSelectGuildJob);
	}

	public void OnClickAuthorityToggle(GameObject obj)
	{
		if ( null == ObjManager.MainPlayer )
		{
			return;
		}
		if ( GameManager.PlayerDataPool.GuildInfo.GuildChiefGuid != ObjManager.MainPlayer.GUID )
		{
			return;
		}
		if ( m_nCurSelectGuildJob == 0 )
		{
			return;
		}

		// The toggle is flipped in the UI first. OnGuildAuthorityChanged then reads every toggle
		// back into the pool's bit set, so the local bits change before any server reply.
		obj.SetActive(!obj.activeInHierarchy);

		OnGuildAuthorityChanged();
	}

	void OnGuildAuthorityChanged()
	{
		if ( null == ObjManager.MainPlayer )
		{
			return;
		}
		if ( GameManager.PlayerDataPool.GuildInfo.GuildChiefGuid != ObjManager.MainPlayer.GUID )
		{
			return;
		}
		if ( m_nCurSelectGuildJob < 0 || m_nCurSelectGuildJob >= 6 )
		{
			return;
		}
		if ( m_nCurSelectGuildJob == 0 )
		{
			return;
		}

		BitArray ba = GameManager.PlayerDataPool.GuildInfo.GetAuthority(m_nCurSelectGuildJob);
		if ( null == ba )
		{
			return;
		}

		for ( int i = 0; i < m_GuildAuthorityToggle.Length && i < ba.Count; ++i )
		{
			ba[i] = m_GuildAuthorityToggle[i].activeInHierarchy;
		}

		if ( null != ObjManager.MainPlayer )
		{
			// Sends the job's full bit set as one integer, not just the bit that was flipped.
			ObjManager.MainPlayer.ReqChangeGuildAuthority(m_nCurSelectGuildJob, GameManager.PlayerDataPool.GuildInfo.GetAuthorityIntValue(m_nCurSelectGuildJob));
		}
	}

	void UpdateDemiseTime()
	{
		if ( ulong.MaxValue == GameManager.PlayerDataPool.GuildInfo.GuildNewChiefGuid )
		{
			return;
		}

		m_DemiseLeftTimeLabel.gameObject.SetActive(true);

		// Remaining seconds are 129600 minus the time since the demise started, by server time,
		// clamped at 0. For example, a start 1000 s ago gives 128600. Only hours and minutes are
		// displayed, and the label is turned on here without the chief check.
		int nTimeLeft = 129600 - (GameManager.ServerAnsiTime - (int)GameManager.PlayerDataPool.GuildInfo.GuildDemiseStartTime);
		if ( nTimeLeft < 0 )
		{
			nTimeLeft = 0;
		}

		int nHour = 0;
		int nMin = 0;
		int nSec = 0;
		Utils.GetDurationHourFromSec(nTimeLeft,ref nHour,ref nMin,ref nSec);

		m_DemiseLeftTimeLabel.text = StrDictionary.GetClientDictionaryString("#{1433}", nHour, nMin);
	}

	public void OnClickAcceptQuickJoinToggle(GameObject rightFlag)
	{
		if( m_bAcceptQuickJoinCD )
		{
			return;
		}
		if ( null == rightFlag )
		{
			return;
		}
		
		// The requested state is the opposite of the flag's visibility. The flag flips, and the
		// cooldown starts, only when ReqSetAcceptQuickJoin returns true.
		bool bAccept = ! rightFlag.activeInHierarchy;
		if ( null != ObjManager.MainPlayer &&
			 ObjManager.MainPlayer.ReqSetAcceptQuickJoin(bAccept) )
		{
			m_bAcceptQuickJoinCD = true;

			rightFlag.SetActive(bAccept);
		}
	}

	/// <summary>
    /// 更新公会升级红点标识
	/// </summary>
	void UpdateLevelUpTiShi()
	{
        if (GameManager.PlayerDataPool.GuildInfo != null)
        {
            if (GameManager.PlayerDataPool.GuildInfo.GetTiShi((int)(GUILD_TISHI_TYPE.GUILD_LEVEL_UP)) == true)
            {
                m_LevelUpTiShi.SetActive(true);
            }
            else
            {
                m_LevelUpTiShi.SetActive(false);
            }
        }
	} 

	public void OnClickWelfare()
	{
		if( null != ObjManager.MainPlayer )
		{
			ObjManager.MainPlayer.ReqGuildWelfare();
		}
	}

	public void OnClickGuildManageHelpTip()
	{
		Utils.HelpTips(6655);
	}
}
