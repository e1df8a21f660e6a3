/*
 * Panel for ChuanGong missions: releasing an order with required exp, reputation and take-times
 * for a coin reward, or taking the randomly offered order. Every figure comes from
 * GameManager.PlayerDataPool.ChuangongInfo. OnEnable requests fresh mission info when m_bOpenHuZhu
 * is set, then fills the UI from the cached data; UpdateInfo is public so it can be rerun. Slider
 * handlers turn slider fractions into the fields that ConfirmRelease sends. Each action goes
 * through an OK/Cancel box, and sending closes the matching sub-panel.
 */
#region 命名空间


using System;
using Games.GlobeDefine;
using UnityEngine;


#endregion

public class ChuanGongMissionView : MonoBehaviour
{
	#region 成员变量
	public GameObject m_ReleaseOrder;
	public UISlider m_Exp;					//雇佣经验
	public UILabel m_ExpLabel;
	public UISlider m_Reputation;			//悬赏声望
	public UILabel m_ReputationLabel;
	public UISlider m_OderTimes;			//雇佣次数
	public UILabel m_OderTimesLabel;
	public UILabel m_Coin;
	public GameObject m_ReleaseBtn;
	public GameObject m_CancelOrderBtn;

	public UILabel m_ReputationDec;
	public UILabel m_OrderTimesDec;

	public UILabel m_SmallLabel;
	public UILabel m_LargeLabel;

	//随机任务
	float m_ExpValueTemp;
	/// <summary>
	/// Exp picked for a release; written by OnExpChange and sent by ConfirmRelease.
	/// </summary>
	float m_ExpValue;
	/// <summary>
	/// m_coinValue is the reward after being raised to at least 100. m_coinValueTemp keeps the
	/// value before that floor, so OnReleaseClick can refuse amounts under 100.
	/// </summary>
	int m_coinValue;
	int m_coinValueTemp;
	float m_ReputaitonValue;
	int m_OrderTimesValue;
	/// <summary>
	/// Owner guid of the offered random mission; UInt64.MaxValue means no offer, or the offer was
	/// taken or refreshed.
	/// </summary>
	ulong randomMissionGuid = UInt64.MaxValue;

	public GameObject m_Colider;
	public UISprite[] m_GrayObject;
	public UISprite m_addSprite;
	public UISprite m_subSprite;

	public GameObject m_OrderColider;

	public UISprite m_OrderSprite;
	public UISprite m_OrderSprite1;

	public GameObject m_AcceptOrder;

	public UILabel m_CompleteReward;
	public UILabel m_MissionInfo;

	public GameObject m_NonePanel;
	public GameObject m_OrderPanel;

	public UILabel m_OrderCout;
	public UILabel m_MyReputation;

	#endregion

	#region 成员方法

	/// <summary>
	/// Set in OnEnable and cleared in OnDisable, so it is null while the panel is hidden.
	/// </summary>
	private static ChuanGongMissionView m_Instance = null;
	public static ChuanGongMissionView Instance()
	{
		return m_Instance;
	}

	private void OnEnable()
	{
		m_Instance = this;
		// 传功任务
		if(GlobeVar._GameConfig.m_bOpenHuZhu) 
		{
			//获取传工任务信息
			CG_REQ_CHUANGONG_MISSIONINFO_PAK pak = new CG_REQ_CHUANGONG_MISSIONINFO_PAK();
			pak.SendPacket();
		}

		InitUI();
	}

	private void OnDisable()
	{
		m_Instance = null;
	}

	void InitUI()
	{
		// Exp left today is TotalMissionWildExp minus TodayWildExp, floored at 0. The slider
		// starts at NeedExp over that remainder; for example, 300 needed with 1000 left gives 0.3.
		long totalRes=GameManager.PlayerDataPool.ChuangongInfo.TotalMissionWildExp-GameManager.PlayerDataPool.ChuangongInfo.TodayWildExp;
		if(totalRes<=0)
		{
			totalRes=0;
			m_Exp.value=0;
		}
		else
		{
			m_Exp.value = (float)GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.NeedExp/(float)totalRes;

		}

		UpdateInfo ();
	}

	//刷新传功任务信息
	public void UpdateInfo()
	{
		m_SmallLabel.text = StrDictionary.GetClientDictionaryString("#{2501}", Utils.GetLevelName(GameManager.PlayerDataPool.ChuangongInfo.SmallLevel));
		m_LargeLabel.text = StrDictionary.GetClientDictionaryString("#{2500}", Utils.GetLevelName(GameManager.PlayerDataPool.ChuangongInfo.LargeLevel));
		m_ReputationDec.text = StrDictionary.GetClientDictionaryString("#{3412}",GameManager.PlayerDataPool.ChuangongInfo.Reputation);
		m_OrderTimesDec.text = StrDictionary.GetClientDictionaryString("#{3416}",GameManager.PlayerDataPool.ChuangongInfo.OrderTimes);

		//显示连环
		m_OrderCout.text = StrDictionary.GetClientDictionaryString("#{3559}",GameManager.PlayerDataPool.ChuangongInfo.OrderCout);
		//显示声望
		m_MyReputation.text = GameManager.PlayerDataPool.ChuangongInfo.MyReputation.ToString("0.0");

		// State -1 shows the release button with normal colours. NotTake shows the cancel button.
		// Any other state hides both buttons. Every state except -1 turns on m_Colider and greys
		// the m_GrayObject sprites.
		if(GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.MissionState == -1)
		{
			m_ReleaseBtn.SetActive(true);
			m_CancelOrderBtn.SetActive(false);
			m_Colider.SetActive(false);
			for(int i=0;i<m_GrayObject.Length;i++)
			{
				m_GrayObject[i].color = GlobeVar.NORMALCOLOR;
			}
		}
		else if(GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.MissionState == (int)eChuanGongMissionState.NotTake)
		{
			m_ReleaseBtn.SetActive(false);
			m_CancelOrderBtn.SetActive(true);
			m_Colider.SetActive(true);
			for(int i=0;i<m_GrayObject.Length;i++)
			{
				m_GrayObject[i].color = GlobeVar.GRAYCOLOR;
			}
		}
		else
		{
			m_ReleaseBtn.SetActive(false);
			m_CancelOrderBtn.SetActive(false);
			m_Colider.SetActive(true);
			for(int i=0;i<m_GrayObject.Length;i++)
			{
				m_GrayObject[i].color = GlobeVar.GRAYCOLOR;
			}
		}

		// The take-times slider spans 0 to 2×OrderTimes; for example, NeedTakeTimes 3 with
		// OrderTimes 5 gives 3/10 = 0.3. With OrderTimes 0 the control is greyed and reset to 0.
		if(GameManager.PlayerDataPool.ChuangongInfo.OrderTimes > 0)
		{
			m_OrderColider.SetActive(false);
			m_OrderSprite.color = GlobeVar.NORMALCOLOR;
			m_OrderSprite1.color = GlobeVar.NORMALCOLOR;
			int temp = GameManager.PlayerDataPool.ChuangongInfo.OrderTimes;
			m_OderTimes.value = (float)GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.NeedTakeTimes/(float)(2*temp);
		}
		else
		{
			m_OrderColider.SetActive(true);
			m_OrderSprite.color = GlobeVar.GRAYCOLOR;
			m_OrderSprite1.color = GlobeVar.GRAYCOLOR;
			m_OderTimes.value = 0;
		}

		// The offer panel shows only when RandomMissionInfo carries an owner guid other than
		// UInt64.MaxValue.
		randomMissionGuid = GameManager.PlayerDataPool.ChuangongInfo.RandomMissionInfo.OwnerGuid;
		if(randomMissionGuid != UInt64.MaxValue)
		{
			m_OrderPanel.SetActive(true);
			m_NonePanel.SetActive(false);
			m_CompleteReward.text = "" + GameManager.PlayerDataPool.ChuangongInfo.RandomMissionInfo.Reward;
			m_MissionInfo.text = StrDictionary.GetClientDictionaryString("#{3404}",
			                                                             GameManager.PlayerDataPool.ChuangongInfo.RandomMissionInfo.NeedExp);
		}
		else
		{
			m_NonePanel.SetActive(true);
			m_OrderPanel.SetActive(false);
		}

		// Recomputes the labels from the slider positions set above. When no exp remains,
		// OnExpChange overrides the button and colour state chosen earlier.
		OnExpChange();
		OnReputationChange();
		OnOderTimesChange();

		// Opens the release sub-panel when the player already owns a mission; this method never
		// closes it.
		if (GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.OwnerGuid != UInt64.MaxValue) 
		{
			m_ReleaseOrder.SetActive(true);
		}
	}

	public void OnExpChange()
	{

		// With no exp left, the slider, buttons and colours are forced into a locked state and the
		// exp becomes 0. Otherwise exp = slider × remainder, for example 0.3 × 1000 = 300, shown
		// as an int.
		long totalRes=GameManager.PlayerDataPool.ChuangongInfo.TotalMissionWildExp-GameManager.PlayerDataPool.ChuangongInfo.TodayWildExp;
		if(totalRes <= 0)
		{
			totalRes = 0;
			m_Exp.value = 0;
			m_ReleaseBtn.SetActive(false);
			m_CancelOrderBtn.SetActive(false);
			m_Colider.SetActive(true);
			for(int i=0;i<m_GrayObject.Length;i++)
			{
				m_GrayObject[i].color = GlobeVar.GRAYCOLOR;
			}
		}

		m_ExpValueTemp = m_Exp.value * totalRes;
		m_ExpValue = m_ExpValueTemp;
		m_ExpLabel.text = StrDictionary.GetClientDictionaryString("#{3410}",(int)m_ExpValue);
		UpdateCoin(m_ExpValueTemp);
	}

	int GetPercent(float x,float y)
	{
		float z=x/y;
		return (int)((z+0.005f)*100);
	}

	void UpdateCoin(float exp)
	{
		// A nonzero reward on the existing mission is shown as is, leaving m_coinValue untouched.
		// Otherwise the reward is exp/TotalMissionWildExp×10, rounded up, times 100. Example: exp
		// 300 of 1000 gives 3, so 300. Exp 50 gives 0.5, rounded up to 1, so 100. Exp 0 gives 0,
		// so Temp stays 0 while the shown reward becomes 100.
		if (GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.Reward != 0) 
		{
			m_Coin.text = GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.Reward.ToString(); 

		}
		else 
		{
			m_coinValue = (int)(Math.Ceiling(exp/GameManager.PlayerDataPool.ChuangongInfo.TotalMissionWildExp*1000/100)*100);
			m_coinValueTemp = m_coinValue;
			if(m_coinValue < 100)
			{
				m_coinValue = 100;
			}
			m_Coin.text = m_coinValue.ToString();
			m_addSprite.color = GlobeVar.NORMALCOLOR;
			m_subSprite.color = GlobeVar.NORMALCOLOR;

		}
	}

	/// <summary>
	/// Checks in order: any mission already taken, reward below 100 before the floor, and today's
	/// exp used up. Only after all three pass does it ask to confirm the exp and reward.
	/// </summary>
	public void OnReleaseClick()
	{
		if (GameManager.PlayerDataPool.ChuangongInfo.TakeMissionList.Count > 0) {
			{
				Utils.CentreNotice(3542,false);
				return;
			}
		}
		if(m_coinValueTemp < 100)
		{
			Utils.CentreNotice("#{2498}",false);
			return;
		}
		if(GameManager.PlayerDataPool.ChuangongInfo.TodayWildExp >= GameManager.PlayerDataPool.ChuangongInfo.TotalMissionWildExp)
		{
			Utils.CentreNotice("#{3541}",false);
			return;
		}
		string msg = StrDictionary.GetClientDictionaryString("#{2824}", (int)m_ExpValue, m_coinValue);
		MessageBoxController.OpenOKCancelBox(msg, string.Empty, ConfirmRelease, CancelBox);
	}

	/// <summary>
	/// Sends the values last computed by the slider handlers, then closes the release sub-panel.
	/// </summary>
	void ConfirmRelease()
	{
		CG_REQ_CHUANGONG_ADDMISSION_PAK pak = new CG_REQ_CHUANGONG_ADDMISSION_PAK();
		pak.data.needExp = (int)m_ExpValue;
		pak.data.reward = m_coinValue;
		pak.data.needReputation = m_ReputaitonValue;
		pak.data.needTakeTimes = m_OrderTimesValue;
		pak.SendPacket();
		ColseReleaseOrder();
	}

	void CancelBox()
	{
		
	}

	public void OnCancelOrderClick()
	{
		// Once the order is accepted, confirming opens chat with the taker; otherwise confirming
		// cancels the mission.
		if(GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.MissionState == (int)eChuanGongMissionState.IsAccept)
		{
			string msg = StrDictionary.GetClientDictionaryString("#{2827}",GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.TakerName);
			MessageBoxController.OpenOKCancelBox(msg, string.Empty, ConfirmChat, CancelBox);
		}
		else
		{
			string msg = StrDictionary.GetClientDictionaryString("#{2829}",GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.TakerName);
			MessageBoxController.OpenOKCancelBox(msg, string.Empty, ConfirmCancel, CancelBox);
		}
	}

	void ConfirmChat()
	{
		UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded);
	}
	//打开社会关系界面
	void OnSocialLoaded(bool bSuccess, object param)
	{
		// Runs after the social UI has loaded. The static entry type and target friend are set
		// before UpdateRelationPanel, so the refresh opens chat with the mission taker.
		if (!bSuccess)
		{
			return;
		}

		if (SocialRootController.Instance() != null)
		{
			SocialRootController.Instance().OpenRelation();
			//打开聊天面板（特殊条件）
			SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
			SocialRootController.RelationToFriend.Guid = GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.TakerGuid;
			SocialRootController.RelationToFriend.Name = GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.TakerName;
			SocialRootController.Instance().UpdateRelationPanel();
		}
	}

	void ConfirmCancel()
	{
		CG_REQ_CHUANGONG_CANCELMISSION_PAK pak = new CG_REQ_CHUANGONG_CANCELMISSION_PAK();
		pak.SendPacket();
		ColseReleaseOrder();
	}

	public void OnAddCoinClick()
	{

	}

	public void OndelCoinClick()
	{

	}

	public void OnReputationChange()
	{
		// Maps the slider's 0–1 range to 0–10 with one decimal shown; for example, 0.35 gives 3.5.
		m_ReputaitonValue = m_Reputation.value*10;
		m_ReputationLabel.text = m_ReputaitonValue.ToString("0.0");
	}

	public void OnOderTimesChange()
	{
		// While the state is -1, the count comes from the slider as floor(value × 2 × OrderTimes),
		// for example 0.3 × 10 = 3. Otherwise it mirrors the existing mission's NeedTakeTimes.
		if(GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.MissionState == -1)
		{
			m_OrderTimesValue = (int)Math.Floor(m_OderTimes.value * 2*GameManager.PlayerDataPool.ChuangongInfo.OrderTimes);
		}
		else
		{
			m_OrderTimesValue = GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.NeedTakeTimes;
		}
		m_OderTimesLabel.text = "" + m_OrderTimesValue;
	}

	public void OnNextOrderClick()
	{
		// Requests fresh mission info and forgets the current offer, so a take click before
		// UpdateInfo runs again does nothing.
		CG_REQ_CHUANGONG_MISSIONINFO_PAK pak = new CG_REQ_CHUANGONG_MISSIONINFO_PAK();
		pak.SendPacket();
		randomMissionGuid = UInt64.MaxValue;
	}

	public void OnTakeOrderClick()
	{
		// Needs a current offer, and the player must own no mission.
		if(randomMissionGuid == UInt64.MaxValue)
		{
			return;
		}
		if (GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.OwnerGuid != UInt64.MaxValue) 
		{
			Utils.CentreNotice("#{3542}",false);
			return;
		}
		string msg = StrDictionary.GetClientDictionaryString("#{3090}",GameManager.PlayerDataPool.ChuangongInfo.RandomMissionInfo.Reward,
		                                                     Utils.GetLevelName(GameManager.PlayerDataPool.ChuangongInfo.RandomMissionInfo.OwnerLevel),
		                                                     GameManager.PlayerDataPool.ChuangongInfo.RandomMissionInfo.NeedExp);
		MessageBoxController.OpenOKCancelBox(msg, string.Empty, ConfirmTake, CancelBox);
	}

	void ConfirmTake()
	{
		CG_REQ_CHUANGONG_TAKEMISSION_PAK pak = new CG_REQ_CHUANGONG_TAKEMISSION_PAK();
		// Sends needRec as 0. The guid is cleared after sending, so the same offer cannot be sent
		// twice from this view.
		pak.data.ownerGuid = randomMissionGuid;
		pak.data.needRec = 0;
		pak.SendPacket();
		randomMissionGuid = UInt64.MaxValue;
		ColseAcceptOrder();
	}

	public void OpenReleaseOrder()
	{
		// The release sub-panel opens only for PlayerType Low; any other type gets a notice
		// instead.
		if(GameManager.PlayerDataPool.ChuangongInfo.PlayerType == (int)eChuanGongMissionPlayerType.Low)
		{
			m_ReleaseOrder.SetActive(true);
		}
		else
		{
			Utils.CentreNotice(2823,false);
		}
	}

	public void ColseReleaseOrder()
	{
		m_ReleaseOrder.SetActive(false);
	}

	public void OpenAcceptOrder()
	{
		// The accept sub-panel needs no owned mission and PlayerType High; otherwise a notice
		// naming the LargeLevel is shown.
		if (GameManager.PlayerDataPool.ChuangongInfo.MissionInfo.OwnerGuid != UInt64.MaxValue) 
		{
			Utils.CentreNotice(3542,false);
			return;
		}

		if(GameManager.PlayerDataPool.ChuangongInfo.PlayerType == (int)eChuanGongMissionPlayerType.High)
		{
			m_AcceptOrder.SetActive(true);
		}
		else
		{
			string desc = StrDictionary.GetClientDictionaryString("#{2834}",Utils.GetLevelName(GameManager.PlayerDataPool.ChuangongInfo.LargeLevel));
			Utils.CentreNotice(desc,false);
		}
	}

	public void ColseAcceptOrder()
	{
		m_AcceptOrder.SetActive(false);
	}
	#endregion
}
