/*
 * Fills the team invite popup with friends or guild members that a team leader can invite. ShowUI
 * sets the title from the string table and rebuilds m_ShowMemberList from the chosen source. Only
 * entries whose State is 1 are kept, and the main player is skipped. The wrap list then calls
 * OnUpdateMemberItem for each visible row, which passes the matching entry to that row's
 * TeamFriendItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;

/// <summary>
/// Gives friends and guild members one common shape, so both sources feed a single list and a
/// single row type.
/// </summary>
public struct TeamInviteData
{
    public UInt64 m_Guid;
    public int m_Prof;
    public int m_Sex;
    public string m_szName;
    public int m_Level;
    public int m_VipLv;

    public TeamInviteData(UInt64 _guid, string _name, int _profession, int _sex, int _level, int _vipLv)
    {
        m_Guid = _guid; 
        m_szName = _name;
        m_Prof = _profession;
        m_Sex = _sex;
        m_Level = _level;
        m_VipLv = _vipLv;
    }
}


public class TeamInvite : MonoBehaviour {

    public enum InviteType
    {
        Friend,
        Guild,
    }
    public ListWrapController m_WrapController;
    public UILabel m_TitleLabel;

    /// <summary>
    /// Rebuilt by each load and read by index from OnUpdateMemberItem, so rows show the entries of
    /// the most recent load.
    /// </summary>
    List<TeamInviteData> m_ShowMemberList = new List<TeamInviteData>();

    public void ShowUI(TeamInvite.InviteType type)
    {
        switch (type)
        {
            case TeamInvite.InviteType.Friend:
                {
                    if (m_TitleLabel)
                    {
                        m_TitleLabel.text = StrDictionary.GetDicByID(4631);
                    }

                    OnLoadFriendListItem();
                    break;
                }
            case TeamInvite.InviteType.Guild:
                {
                    if (m_TitleLabel)
                    {
                        m_TitleLabel.text = StrDictionary.GetDicByID(4632);
                    }

                    OnLoadGuildListItem();
                    break;
                }

        }
    }

    void OnLoadFriendListItem()
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        if (null == m_WrapController)
        {
            return;
        }

        if (null == m_ShowMemberList)
        {
            return;
        }

        m_ShowMemberList.Clear();

        foreach (Relation relation in GameManager.PlayerDataPool.FriendList.SortedList)
        {
            if (relation.State == 1 && relation.Guid != ObjManager.MainPlayer.GUID)
            {
                TeamInviteData data = new TeamInviteData(relation.Guid, relation.Name, relation.Profession, relation.m_AvatarInfo.PlayerSex, relation.Level, relation.VipLevel);
                m_ShowMemberList.Add(data);
            }
        }

        int count = m_ShowMemberList.Count;
        // The list is initialised and the popup activated only when at least one member matched.
        // With no match, the popup is left in its current state.
        if (count > 0)
        {
            m_WrapController.InitList(count, (OnUpdateMemberItem), true);
            gameObject.SetActive(true);
        }

    }


    void OnLoadGuildListItem()
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        if (null == m_WrapController)
        {
            return;
        }

        if (null == m_ShowMemberList)
        {
            return;
        }

        m_ShowMemberList.Clear();

        foreach (KeyValuePair<UInt64, GuildMember> guildInfo in GameManager.PlayerDataPool.GuildInfo.GuildMemberList)
        {
            GuildMember info = guildInfo.Value;
            // Guild members must also pass IsValid before State and Guid are checked.
            if (info.IsValid() && info.State == 1 && info.Guid != ObjManager.MainPlayer.GUID)
            {
                TeamInviteData data = new TeamInviteData(info.Guid, info.MemberName, info.Profession, info.Sex, info.Level, info.VIP);
                m_ShowMemberList.Add(data);
            }
        }

        int count = m_ShowMemberList.Count;
        if (count > 0)
        {
            m_WrapController.InitList(count, (OnUpdateMemberItem), true);
            gameObject.SetActive(true);
        }

    }

    void OnUpdateMemberItem(GameObject item, int index)
    {
        if (null == item || null == m_ShowMemberList)
        {
            return;
        }

        TeamFriendItem logic = item.GetComponent<TeamFriendItem>();
        if (null == logic)
        {
            return;
        }

        // An index outside the current list leaves the row untouched, so a request for a row past
        // the rebuilt list does no harm.
        if (0 <= index && index < m_ShowMemberList.Count)
        {
            logic.SetData(m_ShowMemberList[index]);
        }
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }

}
