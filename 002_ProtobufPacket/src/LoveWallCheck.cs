/*
 * Shows the full profile of one love-wall entry and lets the viewer start a chat with that player.
 * A LoveWallItem activates the panel and passes a LoverInfo to Init, which keeps it in m_Info and
 * fills the labels, sex icons, age and head picture. The hello button opens the social UI and
 * closes this panel. The load callback then reads the same m_Info to preset the relation panel's
 * target, so Init must have run before that callback fires.
 */
using UnityEngine;
using Games.GlobeDefine;

public class LoveWallCheck : MonoBehaviour 
{	
    private static LoveWallCheck m_Instance = null;
    public static LoveWallCheck Instance()
    {
        return m_Instance;
    }
	
	public UISprite			m_PlayerHeadSprite;						//职业头像
	public UITexture		m_PlayerHeadImage;						//玩家头像
	public UILabel			m_PlayerName;
	public GameObject 		m_PlayerMale;
	public GameObject 		m_PlayerFemale;
	public GameObject		m_PlayerSexSecret;
	public UILabel			m_PlayerAddr;
	public UILabel			m_PlayerGuild;
	public UILabel			m_PlayerLevel;
	public UILabel			m_PlayerAge;
	public UILabel			m_PlayerVIPLevel;
	public UILabel			m_PLayerLoveMsg;
	
	/// <summary>
	/// Kept from Init so the social-UI callback can still reach the shown player after this panel
	/// has closed.
	/// </summary>
	private LoveWallData.LoverInfo	m_Info;

    void OnEnable()
    {
        m_Instance = this;
    }

    void OnDisable()
    {
        m_Instance = null;
    }
	
	public void Init(LoveWallData.LoverInfo info)
	{
		m_Info = info;
		
		m_PlayerName.text = m_Info.m_Charname;
		
		if(m_Info.m_Location.Length > 0)
		{
			m_PlayerAddr.text = m_Info.m_Location;
		}
		else
		{
			m_PlayerAddr.text = StrDictionary.GetDicByID(520);
		}
		
		// Values 0 and 1 pick the male and female icons; any other value shows the secret icon.
		if(m_Info.m_Sex == 0)
		{
			m_PlayerMale.SetActive(true);
			m_PlayerFemale.SetActive(false);	
			m_PlayerSexSecret.SetActive(false);
		}
		else if(m_Info.m_Sex == 1)
		{
			m_PlayerFemale.SetActive(true);
			m_PlayerMale.SetActive(false);
			m_PlayerSexSecret.SetActive(false);
		}
		else
		{
			m_PlayerSexSecret.SetActive(true);
			m_PlayerFemale.SetActive(false);
			m_PlayerMale.SetActive(false);
		}
		
		m_PlayerGuild.text = Games.LogicObj.Obj_Player.GetProfessionNameByID(m_Info.m_Profession);
		m_PlayerLevel.text = Utils.GetLevelName(m_Info.m_Level);
		m_PlayerVIPLevel.text = m_Info.m_VipLevel.ToString();
		m_PLayerLoveMsg.text = m_Info.m_LoveMsg;
		
		// Age is derived from the year alone. A birth year 20 below the current year shows 20
		// whatever the birthday, and a year of 0 or less shows dictionary text 520.
		if(m_Info.m_BirthYear > 0)
		{
			m_PlayerAge.text = (System.DateTime.Today.Year - m_Info.m_BirthYear).ToString();
		}
		else
		{
			m_PlayerAge.text = StrDictionary.GetDicByID(520);
		}
		
        // Clears the previous texture first, so a reused panel does not show the last player's
        // picture while a new download is pending or when no picture is set.
        m_PlayerHeadImage.mainTexture = null;

        // With a picture address, the downloaded image replaces the profession sprite. Without
        // one, the sprite comes from profession and m_RoleSex.
        if (info.m_HeadPic.Length > 0)
        {
             SetHeadPic(info.m_HeadPic);
			 
			m_PlayerHeadSprite.gameObject.SetActive(false);
        }
        else
        {
			m_PlayerHeadSprite.gameObject.SetActive(true);
			m_PlayerHeadSprite.spriteName = Games.Chat.ChatTool.GetChatHeadPic(info.m_Profession, info.m_RoleSex);			
        }
	}

    public void SetHeadPic(string picurl)
    {
        // Creates the download singleton on first use so the Instance call below has an object.
        if (AsyncImageDownload.Instance == null )
        {
            AsyncImageDownload.CreateSingleton();
        }

        AsyncImageDownload.Instance.LoadQcloudImage(picurl, null, m_PlayerHeadImage, AsyncImageDownload.LoadImageStyle.LITTLE, true);
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
	
	public void OnClickHello()
	{
		UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded);
		
		OnClickClose();
	}
	
	//响应社交系统回调	
	private void OnSocialLoaded(bool bSuccess, System.Object param)
	{
		if (!bSuccess)
        {
            return;
        }
		
		if(SocialRootController.Instance() != null)
		{
			// The flag and the RelationToFriend fields are set before UpdateRelationPanel, so the
			// relation panel is refreshed with this chat entry type and this player's guid,
			// profession and name.
			RelationController.m_bOpenChatFromLoveWall				= true;
			//设置入口条件
			SocialRootController.Instance().OpenRelation();
			SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
			
			SocialRootController.RelationToFriend.Guid = m_Info.m_Guid;
			SocialRootController.RelationToFriend.Profession = m_Info.m_Profession;
			SocialRootController.RelationToFriend.Name = m_Info.m_Charname;
			
			SocialRootController.Instance().UpdateRelationPanel();
		}
	}
}
