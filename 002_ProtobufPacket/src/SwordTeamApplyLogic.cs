/*
 * Shows the players waiting for approval to join the sword team in a fixed set of member slots,
 * and sends approve or reject requests for them. The panel stores itself as the static instance in
 * Awake and clears it in OnDestroy, so member items and the controller can reach it only while it
 * exists. Each time it is enabled it hides every slot and then fills slots in order from the
 * reserve member list in the player data pool.
 */
using UnityEngine;
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.LogicObj;

public class SwordTeamApplyLogic : MonoBehaviour 
{
    public SwordTeamMemberItem[] m_SwordTeamMember;

    // 单例
    private static SwordTeamApplyLogic m_Instance = null;
    public static SwordTeamApplyLogic Instance() { return m_Instance; }  
 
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
        UpdateSwordTeamMemberData();
    }
    
    /// <summary>
    /// Slots are hidden first so that slots from a longer earlier list do not stay visible; with no
    /// main player they all stay hidden. Only valid members take a slot, and members past the slot
    /// count are skipped: with 3 slots and 5 valid members, slots 0 to 2 are filled.
    /// </summary>
    public void UpdateSwordTeamMemberData()
    {
        for (int i = 0; i < m_SwordTeamMember.Length; ++i)
        {
            if (null != m_SwordTeamMember[i])
            {
                m_SwordTeamMember[i].gameObject.SetActive(false);
            }
        }
        
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer)
        {
            return;
        }

        int nIndex = 0;
        foreach (KeyValuePair<ulong, SwordTeamMember> item in GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamReserveMemberList)
        {
            SwordTeamMember swordteamMember = item.Value;
            if (swordteamMember.IsValid())
            {
                if (nIndex < m_SwordTeamMember.Length)
                {
                    showSwordTeamMember(m_SwordTeamMember[nIndex], swordteamMember, nIndex);
                }
                
                ++nIndex;
            }
        }
    }
    
    public void showSwordTeamMember(SwordTeamMemberItem swordteamMemberItem, SwordTeamMember swordteamMember, int index)
    {
        // Also drops an index at or past the team's maximum member count, which leaves that slot
        // hidden.
        if (null == swordteamMemberItem || null == swordteamMember || index >= GlobeVar.SWORDTEAM_MAX_MEMBER)
        {
            return;
        }

        swordteamMemberItem.UpdateInfo(swordteamMember, index);
    }
    
    public void OnClickAgreeReserveMember(SwordTeamMemberItem swordteamMemberItem)
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        // The second argument is 1 here and 0 in the disagree handler below; the slot's Guid names
        // the applicant.
        ObjManager.MainPlayer.ReqApproveSwordTeamMember(swordteamMemberItem.Guid, 1);
    }

    public void OnClickDisagreeReserveMember(SwordTeamMemberItem swordteamMemberItem)
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        ObjManager.MainPlayer.ReqApproveSwordTeamMember(swordteamMemberItem.Guid, 0);
    }
}
