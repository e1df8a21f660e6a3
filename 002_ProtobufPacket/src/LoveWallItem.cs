/*
 * One row of a love-wall result grid. Init fills a compact view of a LoverInfo (name, location,
 * sex icon and head picture) and keeps the entry together with the detail panel handed in by its
 * grid. Clicking the row shows that detail panel and initialises it with the same entry.
 */
using UnityEngine;
using Games.GlobeDefine;

public class LoveWallItem : MonoBehaviour 
{
	public UISprite			m_PlayerHeadSprite;						//职业头像
	public UITexture		m_PlayerHeadImage;						//玩家头像
	public UILabel			m_PlayerName;
	public GameObject		m_PlayerMale;
	public GameObject		m_PlayerFemale;	
	public GameObject		m_PlayerSexSecret;
	public UILabel			m_PlayerAddr;	
	
	private LoveWallData.LoverInfo m_Info;
	
	private LoveWallCheck	m_CheckWin;
	
	public void Init(LoveWallData.LoverInfo info, LoveWallCheck ins)
	{
		m_Info = info;
		m_CheckWin = ins;
		
		m_PlayerName.text = m_Info.m_Charname;
		
		// An empty location falls back to dictionary text 520; sex values other than 0 and 1 show
		// the secret icon.
		if(m_Info.m_Location.Length > 0)
		{
			m_PlayerAddr.text = m_Info.m_Location;
		}
		else
		{
			m_PlayerAddr.text = StrDictionary.GetDicByID(520);
		}
		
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
		
        // Clears any texture left from earlier use before a new picture is requested or the
        // profession sprite is shown.
        m_PlayerHeadImage.mainTexture = null;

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
        if (AsyncImageDownload.Instance == null)
        {
            AsyncImageDownload.CreateSingleton();
        }

        // Unlike the detail panel, this request passes the profession sprite as well as the
        // texture.
        AsyncImageDownload.Instance.LoadQcloudImage(picurl, m_PlayerHeadSprite, m_PlayerHeadImage, AsyncImageDownload.LoadImageStyle.LITTLE, true);
    }
	
	//查看爱情墙会员详细
	public void OnClickLoverInfo()
	{
		if(m_CheckWin != null)
		{
			m_CheckWin.gameObject.SetActive(true);
			m_CheckWin.Init(m_Info);
		}			
	}
}
