/*
 * Displays one guild row and holds its GuildPreviewInfo. InitGuildListItem fills the labels, shows
 * the reserved marker only when the player has no guild and this GUID is in PreserveGuildList, and
 * clears the highlight. Clicks go to the parent set by SetParent, which decides selection and
 * calls SetSelectState to swap the background sprite.
 */
using UnityEngine;

public class GuildListItemLogic : MonoBehaviour
{
	public UILabel m_IDLabel;					//编号
	public UILabel m_GuildNameLabel;
	public UILabel m_LevelLabel;
	public UILabel m_MemberNumLabel;			//会员人数
	public UILabel m_ChiefNameLabel;			//会长名称
	public UILabel m_GuildVitality;

	public GameObject m_HasJoin;				//标识我预约了此工会

	public UISprite m_BackGroundSprite;

	GuildListController 	m_Parent;
	/// <summary>
	/// Starts as an empty preview, so PreviewInfo is not null before InitGuildListItem runs.
	/// </summary>
	GuildPreviewInfo		m_GuildInfo = new GuildPreviewInfo();

	public GuildPreviewInfo PreviewInfo
	{
		get { return m_GuildInfo; }
	}

	public void SetParent( GuildListController parent )
	{
		m_Parent = parent;
	}

	public void InitGuildListItem(int nId, GuildPreviewInfo info)
	{
		m_GuildInfo = info;

		m_IDLabel.text = nId.ToString();
		m_GuildNameLabel.text = info.GuildName;
		m_LevelLabel.text = info.GuildLevel.ToString();
		// Shown as current/max, for example 12/30, where the max comes from Guild.GetMaxMemberNum
		// for the guild's level.
		m_MemberNumLabel.text = info.GuildCurMemberNum + "/" + Guild.GetMaxMemberNum(info.GuildLevel);
		m_ChiefNameLabel.text = info.GuildChiefName;
		m_GuildVitality.text = info.GuildVitality.ToString();
		if ( false == GameManager.PlayerDataPool.IsHaveGuild() &&
			 null != GameManager.PlayerDataPool.GuildInfo.PreserveGuildList &&
			 GameManager.PlayerDataPool.GuildInfo.PreserveGuildList.Contains(m_GuildInfo.GuildGuid) )
		{
			m_HasJoin.SetActive(true);
		}
		else
		{
			m_HasJoin.SetActive(false);
		}

		SetSelectState(false);
	}

	public void SetSelectState( bool bSelect )
	{
		if ( bSelect )
		{
			m_BackGroundSprite.spriteName = "Button03Pus";
		}
		else
		{
			m_BackGroundSprite.spriteName = "Button03Nor";
		}
	}

	public void OnItemSelect()
	{
		if ( null != m_Parent )
		{
			m_Parent.OnSelectItem(this);
		}
	}
}
