/*
 * Shows a VIP notice naming a sender: OpenUI stores the sender, level and duration in static
 * fields and asks UIManager to show the panel, and the show callback copies them into the live
 * instance through InitInfo. InitInfo starts a ten-second countdown that FixedUpdate runs down
 * before closing the panel, and the share handlers post a message built from the same stored
 * sender and level to the normal, guild or world chat channel.
 */
using UnityEngine;

//VIP领取logic
public class VipReceiveLogic : MonoBehaviour 
{
	public UISprite m_VipIcon;
	public UILabel m_SenderName;
	public UILabel m_VipLabel;
	public GameObject m_ShareButton;

	//消息保留时间
	private float m_CloseTime = 0;

	/// <summary>
	/// The statics carry values from OpenUI to the show callback, and the share handlers read them
	/// later, so a newer OpenUI call changes what an open panel shares.
	/// </summary>
	private static int s_VipLevel = 0;
	private static int s_VipTime = 0;
	
	private static VipReceiveLogic m_Instance = null;
	private static string s_SenderName = null;

	public static void OpenUI(string senderName, int vipLevel, int vipTime)
	{
		s_SenderName = senderName;
		s_VipLevel = vipLevel;
		s_VipTime = vipTime;
		UIManager.ShowUI(UIInfo.VIPReceive, OnShowVipReceive);
	}
	
	private static void OnShowVipReceive(bool bSuccess,object param = null)
	{
		// On a failed show, or with no live instance, the stored values stay unused.
		if (!bSuccess)
			return;
		
		if(Instance() != null)
		{
            Instance().InitInfo(s_SenderName, s_VipLevel, s_VipTime); 
        }
	}
	public static VipReceiveLogic Instance()
	{
		return m_Instance;
	}

	void Awake()
	{
		m_Instance = this;
	}
	void FixedUpdate()
	{
		// A value of 0 means no countdown is running; once it drops to zero or below the panel is
		// closed a single time, because the value then fails this positive check.
		if(m_CloseTime > 0)
		{
			m_CloseTime -= Time.fixedDeltaTime;
			if(m_CloseTime <= 0)
			{
				UIManager.CloseUI(UIInfo.VIPReceive);
			}
		}
	}
	void OnDestroy()
	{
		m_Instance = null;
	}
	//初始化数据
	public void InitInfo(string senderName, int vipLevel, int vipTime)
	{
		m_SenderName.text = senderName;
        m_VipIcon.spriteName = Games.GlobeDefine.VipHelper.GetIconString(vipLevel, false);
        m_VipLabel.text = StrDictionary.GetClientDictionaryString("#{2773}", vipLevel, vipTime);

        m_CloseTime = 10;
    }
	//点击share，弹出share按钮
	public void OnClickShare()
	{
		if(m_ShareButton.activeSelf)
		{
			m_ShareButton.gameObject.SetActive(false);
		}
		else
		{
			m_ShareButton.gameObject.SetActive(true);
		}
	}
	//点击share_curchannel
	public void OnClickShare_CurChannel()
	{
		string msg = StrDictionary.GetClientDictionaryString("#{3152}", s_SenderName, s_VipLevel);
        Games.Chat.ChatTool.SendChatPacket(msg, "Normal", null, 1, null, true, ulong.MaxValue, string.Empty, false, string.Empty);
    }
	//点击share_guildchannel
	public void OnClickShare_GuildChannel()
	{
		string msg = StrDictionary.GetClientDictionaryString("#{3152}", s_SenderName, s_VipLevel);
        Games.Chat.ChatTool.SendChatPacket(msg, "Guild", null, 1, null, true, ulong.MaxValue, string.Empty, false, string.Empty);
    }
	//点击share_worldchannel
	public void OnClickShare_WorldChannel()
	{
		string msg = StrDictionary.GetClientDictionaryString("#{3152}", s_SenderName, s_VipLevel);
        Games.Chat.ChatTool.SendChatPacket(msg, "World", null, 1, null, true, ulong.MaxValue, string.Empty, false, string.Empty);
    }
}
