/*
 * Shows the local player's own profile card and lets them post a message of up to 90 UTF-8 bytes
 * to the love wall. Each time the panel is enabled it registers itself as the static instance, and
 * Init blanks every field before refilling it from ObjManager.MainPlayer and the player's own
 * relation data. The edit button opens the social UI and closes this panel. When the social UI
 * finishes loading, the callback opens its relation page. OnApply checks the message's length and
 * the chat filter before it hands the text to LoveWallData.Apply.
 */
using UnityEngine;
using System;
using System.Text;
using Games.GlobeDefine;
using Games.Table;


public class LoveWallApply : MonoBehaviour 
{
	private const int Max_LoveMsg_Length	= 90;	//上限为90字节
	
    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so Instance() returns null while the panel is
    /// hidden.
    /// </summary>
    private static LoveWallApply m_Instance = null;
    public static LoveWallApply Instance()
    {
        return m_Instance;
    }

    public UILabel m_PlayerName;
	public GameObject m_PlayerMale;
	public GameObject m_PlayerFemale;
	public GameObject m_PlayerSexSecret;
	public UILabel m_PlayerAge;
	public UILabel m_PlayerAddr;
	public UILabel m_PlayerGuild;
	public UILabel m_PlayerLevel;
	public UIInput m_PlayerLoveMsg;

    void OnEnable()
    {
        m_Instance = this;
		Init();
    }

    void OnDisable()
    {
        m_Instance = null;
    }
	
	/// <summary>
	/// Blanks every label and hides all three sex icons, so a field that Init does not reach (no
	/// main player, or no relation data) shows nothing rather than the values from the last
	/// opening.
	/// </summary>
	private void CleanUp()
	{
		m_PlayerName.text = string.Empty;
		m_PlayerMale.SetActive(false);
		m_PlayerFemale.SetActive(false);
		m_PlayerSexSecret.SetActive(false);
		m_PlayerAge.text = string.Empty;
		m_PlayerGuild.text = string.Empty;
		m_PlayerAddr.text = string.Empty;
		m_PlayerLevel.text = string.Empty;
		m_PlayerLoveMsg.value = string.Empty;	
	}
	
	public void Init()
	{
		CleanUp();
		
		if(ObjManager.MainPlayer != null)
		{
			
			Relation mInfo = GameManager.PlayerDataPool.SelfRelationData;
			if(mInfo != null)
			{
				// A sex value that is neither male nor female shows the secret icon.
				if(mInfo.FriendSex == (int)SEXTYPE.MALE)
				{
					m_PlayerMale.SetActive(true);
					m_PlayerFemale.SetActive(false);
					m_PlayerSexSecret.SetActive(false);
				}
				else if(mInfo.FriendSex == (int)SEXTYPE.FEMALE)
				{
					m_PlayerMale.SetActive(false);
					m_PlayerFemale.SetActive(true);
					m_PlayerSexSecret.SetActive(false);
				}
				else
				{
					m_PlayerMale.SetActive(false);
					m_PlayerFemale.SetActive(false);
					m_PlayerSexSecret.SetActive(true);
				}
				
				// An empty location or birthday falls back to dictionary text 520 instead of
				// leaving the label blank.
				if(mInfo.FriendLocation.Length > 0)
				{
					m_PlayerAddr.text = mInfo.FriendLocation;
				}
				else
				{
					m_PlayerAddr.text = StrDictionary.GetDicByID(520);
				}
				
				if(mInfo.FriendBirthday.Length > 0)
				{
					m_PlayerAge.text = mInfo.FriendBirthday;
				}
				else
				{
					m_PlayerAge.text = StrDictionary.GetDicByID(520);
				}				
			}			
			
			// Name, level and profession are filled whenever a main player exists, even if the
			// relation data was null; the label named for the guild receives the profession name.
			m_PlayerName.text = ObjManager.MainPlayer.RoleName;
			m_PlayerLevel.text = Utils.GetLevelName(ObjManager.MainPlayer.Level);
			m_PlayerGuild.text = Games.LogicObj.Obj_Player.GetProfessionNameByID(ObjManager.MainPlayer.Profession);
		}
	}

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
	
	public void OnClickEdit()
	{
		UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded);
		
		OnClickClose();
	}
	
	/// <summary>
	/// Runs only after the social UI has loaded. A failed load returns without changes, and nothing
	/// is done if the social root has no live instance.
	/// </summary>
	public void OnSocialLoaded(bool bSuccess, System.Object param)
	{
		if (!bSuccess)
        {
            return;
        }
		
		if(SocialRootController.Instance() != null)
		{
			//设置入口条件
			SocialRootController.Instance().OpenRelation();
			SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_ENTERBIRTHDAY;
			SocialRootController.Instance().UpdateRelationPanel();
		}
	}
	
	public void OnApply()
	{		
		string loveMsg = m_PlayerLoveMsg.value;
		
		// The limit counts UTF-8 bytes, not characters: 30 characters of three bytes each make 90
		// bytes and pass, while 31 such characters make 93 bytes and show notice 2009.
		if(System.Text.Encoding.UTF8.GetBytes(loveMsg).Length > Max_LoveMsg_Length)
		{
			Utils.CentreNotice(2009);
			return;
		}
		
		if (ChatFilter.IsStrFilter_Chat(loveMsg)) 
		{
			Utils.CentreNotice(2010);
			return;
		}
		
		// Reached only when both checks pass; the panel closes after submitting.
		LoveWallData.Apply(loveMsg);
		
		OnClickClose();
	}
}
