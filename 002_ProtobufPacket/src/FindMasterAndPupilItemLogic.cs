/*
 * Fills one row of a master/apprentice search list from a MasterLbItemData record and passes the
 * row's clicks to the owning FindMasterAndPupilLogic. IntiItemInfo has to run first, because it
 * stores both the record and the owner that GetItemDataInfo, OnItemSelected, OnClickInviteTeam and
 * OnClickViewLabInfo read later. Level, profession icons, head picture, VIP, guild, combat value
 * and online state are written straight into the serialized widgets. The record's label IDs are
 * then filtered through the master label group table, so that only labels from four groups fill
 * m_LbContent, in their original order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;
using Games.Chat;

public class FindMasterAndPupilItemLogic : MonoBehaviour 
{
    [SerializeField]
    public UISprite m_HeadSp;
    [SerializeField]
    public UISprite m_Profession;
    [SerializeField]
    public UITexture m_HeadPic;
    [SerializeField]
    public UILabel m_PlayerName;
    [SerializeField]
    public UILabel m_PlayerLevel;
    // 显示VIP等级
    [SerializeField]
    public UILabel m_PlayerVipLevel;
    [SerializeField]
    public UILabel m_CombatValue;
	[SerializeField]
    public UILabel m_GuildName;
    [SerializeField]
    public UISprite m_ItemCheckedSp;
    [SerializeField]
	public UILabel[] m_LbContent;
    [SerializeField]
    public UILabel m_OnlineLabel;
    private FindMasterAndPupilLogic m_FaterInstance;
    /// <summary>
    /// Starts as an empty record, so GetItemDataInfo returns a non-null value before IntiItemInfo
    /// runs; IntiItemInfo replaces it with the caller's record.
    /// </summary>
    private MasterLbItemData m_PlayerLbData = new MasterLbItemData();
	
	public void IntiItemInfo(MasterLbItemData itemDataInfo, FindMasterAndPupilLogic ins)
    {
        m_FaterInstance = ins;
        // itemDataInfo is stored before its null check, so a null argument makes m_PlayerLbData
        // null and the method stops after clearing the selection.
        m_PlayerLbData = itemDataInfo;
        if (itemDataInfo!=null)
        {
            SetSamsaraLevel(itemDataInfo.m_PlayerLevel);
            SetPro(itemDataInfo.m_PlayerProfession, itemDataInfo.m_PlayerSex, itemDataInfo.m_PlayerPicUrl);
            m_PlayerName.text = itemDataInfo.m_PlayerName;
            // VIP按照策划需求，目前等于0的时候不显示
            if (itemDataInfo.m_PlayerVipLevel > 0)
            {
                m_PlayerVipLevel.text = StrDictionary.GetClientDictionaryString("#{2197}", itemDataInfo.m_PlayerVipLevel);
            }
            else
            {
                m_PlayerVipLevel.text = string.Empty;
            }
			
			// UInt64.MaxValue marks a player with no guild; in that case a dictionary string is
			// shown instead of a guild name.
			if(itemDataInfo.m_PlayerGuildGuid != UInt64.MaxValue)
            {
				m_GuildName.text = itemDataInfo.m_PlayerGuildName;
            }
            else
            {
                m_GuildName.text = StrDictionary.GetDicByID(5817);
            }
            m_CombatValue.text = itemDataInfo.m_PlayerCombatValue.ToString();
		}
        // This runs on every init whatever the argument, so a reused row never keeps an earlier
        // highlight.
        SetItemSelected(false);
        if (itemDataInfo == null)
            return;
		// itemIndex counts only labels actually written, so kept labels fill slots from 0 with no
		// gaps. Labels beyond m_LbContent.Length are dropped, and slots after the last written
		// label keep whatever text they already had.
		int itemIndex = 0;
		for(int i = 0; i < m_PlayerLbData.m_MasterAndPupilLbs.Length; i++)
		{
			int lbId = m_PlayerLbData.m_MasterAndPupilLbs[i];
            // A label that belongs to no group gets -1 from GetGroupIdBylbId and is skipped. Each
            // GetGroupIdBylbId call walks the group table again, up to four times per label.
            if (GetGroupIdBylbId(lbId) == (int)EnumMasterLabel.ML_MASTER || GetGroupIdBylbId(lbId) == (int)EnumMasterLabel.ML_CULTURE
                || GetGroupIdBylbId(lbId) == (int)EnumMasterLabel.ML_PROFUCTION || GetGroupIdBylbId(lbId) == (int)EnumMasterLabel.ML_SCORE)
			{
				Tab_MasterAndPupilLable tabLbAndPupil = TableManager.GetMasterAndPupilLableByID(lbId, 0);
				if(tabLbAndPupil != null && itemIndex < m_LbContent.Length)
				{
					m_LbContent[itemIndex].text = tabLbAndPupil.LbItemName;
					itemIndex++;
				}
			}
		}
		
		// Reached only when itemDataInfo is not null.
		m_OnlineLabel.text = itemDataInfo.m_IsOnline ? StrDictionary.GetClientDictionaryString("#{8389}") : StrDictionary.GetClientDictionaryString("#{8390}");
    }
	
	/// <summary>
    /// 获得listItem显示的数据信息
    /// </summary>
    /// <returns></returns>
    public MasterLbItemData GetItemDataInfo()
    {
        return m_PlayerLbData;
    }

    /// <summary>
    /// 点击listItem
    /// </summary>
    public void OnItemSelected()
    {
        // Highlighting is decided by the owner; nothing happens until IntiItemInfo has stored one.
        if(m_FaterInstance != null)
        {
            m_FaterInstance.SelectLbItem(this);
        }
    }
	
	/// <summary>
    /// 设置item选择状态
    /// </summary>
    /// <param name="isSelected"></param>
    public void SetItemSelected(bool isSelected)
    {
        m_ItemCheckedSp.gameObject.SetActive(isSelected);
    }
	
    /// <summary>
    /// 设置角色转生等级
    /// </summary>
    /// <param name="level"></param>
    public void SetSamsaraLevel(int level)
    {
        string strLevel;
        int samsara = 0;
        int realLevel = 0;
        // CalcSamsara splits the raw level into a rebirth count and a shown level. Only whether
        // the count is positive picks the format string; the count itself is never displayed.
        Utils.CalcSamsara(level, ref samsara, ref realLevel);
        // 有转生
        if (samsara > 0)
        {
            strLevel = StrDictionary.GetClientDictionaryString("#{897}", realLevel);
        }
        else
        {
            strLevel = StrDictionary.GetClientDictionaryString("#{1506}", realLevel);
        }
        m_PlayerLevel.text = strLevel;
    }

    /// <summary>
    /// 设置头像和图标
    /// </summary>
    /// <param name="nProfession"></param>
    /// <param name="Sex"></param>
    private void SetPro(int nProfession,int sex,string picurl)
    {
        // Out-of-range values such as -1 or PROFESSION_MAX fall back to PROFESSION_NONE before
        // they are used to pick the profession icon and head sprite.
        if (nProfession < 0 || nProfession >= (int)PlayerMainProfession.PROFESSION_MAX)
            nProfession = (int)PlayerMainProfession.PROFESSION_NONE;
        m_Profession.spriteName = Utils.GetProfessionIconName(nProfession);
        m_HeadSp.spriteName = ChatTool.GetChatHeadPic(nProfession, sex);
        // The profession-based head sprite is always set first; a non-empty picture URL then also
        // hands both head widgets to the downloader.
        if (picurl != null && picurl.Length > 0)
        {
            SetPlayerHeadPic(picurl);
        }
    }

    /// <summary>
    /// 设置头像
    /// </summary>
    /// <param name="headPicName"></param>
    private void SetPlayerHeadPic(string headPicName)
    {
        // The downloader singleton is created on demand. If it still does not exist afterwards,
        // the picture is skipped and the head sprite set by SetPro stays.
        if (AsyncImageDownload.Instance == null)
        {
            AsyncImageDownload.CreateSingleton();
        }

        if (AsyncImageDownload.Instance == null)
        {
            return;
        }

        AsyncImageDownload.Instance.LoadQcloudImage(headPicName, m_HeadSp, m_HeadPic, AsyncImageDownload.LoadImageStyle.LITTLE);
    }
	
    /// <summary>
    /// 点击邀请组队按钮
    /// </summary>
    public void OnClickInviteTeam()
    {
        if(null == m_PlayerLbData || null == ObjManager.MainPlayer)
            return;
        ObjManager.MainPlayer.ReqInviteTeam(m_PlayerLbData.m_PlayerGuid, 0);
    }

    /// <summary>
    /// 点击某个项的查看按钮
    /// </summary>
    public void OnClickViewLabInfo()
    {
        if(m_PlayerLbData == null)
            return;
        
        if(m_FaterInstance == null)
            return;
		
		// The tag panel is made visible before it is filled with this row's record.
		m_FaterInstance.ShowMasterLbTagInfo(true);
        m_FaterInstance.InitMasterLbTagInfo(m_PlayerLbData);
    }
	
	/// <summary>
    /// 通过标签ID获得标签分组ID
    /// </summary>
    /// <param name="lbId"></param>
    /// <returns></returns>
    private int GetGroupIdBylbId(int lbId)
    {
        // Only the first entry of each group's list is examined, and label IDs of 0 or less are
        // ignored, so a lbId of 0 or less never matches. Returns the Id of the first group that
        // lists the label, or -1 when none does.
        Dictionary<int, List<Tab_MasterLableGroup>> allMasterGroup = TableManager.GetMasterLableGroup();

        foreach (var item in allMasterGroup)
        {
            if (item.Value.Count <= 0)
                continue;
            Tab_MasterLableGroup tabLbGroup = item.Value[0];
            if(null == tabLbGroup)
                continue;
            for(int i = 0; i < tabLbGroup.getLableIDCount(); i++)
            {
                if(tabLbGroup.GetLableIDbyIndex(i) <= 0)
                    continue;
                if(lbId == tabLbGroup.GetLableIDbyIndex(i))
                {
                    return tabLbGroup.Id;
                }
            }
        }

        return -1;
    }
}
