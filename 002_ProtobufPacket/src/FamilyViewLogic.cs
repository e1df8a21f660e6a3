/*
 * Each time the page is enabled it closes the member menu and refills the member cards from the
 * family member list in the player data pool, after clearing every card. Clicking another member's
 * card keeps that card and opens the menu, and the kick and hand-over requests are sent through
 * the main player with the kept card's guid. After either request the menu is closed again. The
 * static instance is set in Awake and cleared in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// "My family" page of the family window: the member cards, a menu for the member clicked (kick
/// and hand over for the chief) and the create panel with the family name input.
/// </summary>
public class FamilyViewLogic : MonoBehaviour
{
    public FamilyMemberItem[] m_FamilyMember = null;
    public UIInput m_FamilyNameInput;
    public GameObject m_MemberMenu;
    public GameObject m_ChiefMenuBtns;      // kick and hand over

    private FamilyMemberItem m_CurSelectMember = null;

    private static FamilyViewLogic m_Instance = null;
    public static FamilyViewLogic Instance()
    {
        return m_Instance;
    }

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
        OnCancel();
        UpdateFamilyMemberData();
    }

    public void UpdateFamilyMemberData()
    {
        // Every card is cleared first, so when the family shrinks, the cards past the new member
        // count stay empty instead of showing old members.
        for (int i = 0; i < m_FamilyMember.Length; i++)
        {
            if (null != m_FamilyMember[i])
            {
                m_FamilyMember[i].CleanUp();
            }
        }
        if (null == ObjManager.MainPlayer || null == GameManager.PlayerDataPool.FamilyInfo.FamilyMemberList)
        {
            return;
        }
        int nCount = 0;
        foreach (KeyValuePair<ulong, FamilyMember> pair in GameManager.PlayerDataPool.FamilyInfo.FamilyMemberList)
        {
            FamilyMember member = pair.Value;
            if (null == member || !member.IsValid())
            {
                continue;
            }
            // nCount counts every valid member, but only the first min(card count,
            // FAMILY_MAX_MEMBER) of them fill a card; with 12 valid members and 10 cards, the last
            // two are not shown.
            if (nCount < m_FamilyMember.Length && nCount < GlobeVar.FAMILY_MAX_MEMBER && null != m_FamilyMember[nCount])
            {
                m_FamilyMember[nCount].UpdateInfo(member, nCount);
            }
            nCount++;
        }
    }

    public void OnFamilyMemberClick(FamilyMemberItem item)
    {
        // Clicking the player's own card, or clicking with no main player, closes the menu instead
        // of opening it.
        if (null == item || null == ObjManager.MainPlayer || item.Guid == ObjManager.MainPlayer.GUID)
        {
            OnCancel();
            return;
        }
        m_CurSelectMember = item;
        m_MemberMenu.SetActive(true);
        // The menu opens for anyone, but its kick and hand-over buttons show only for the family
        // chief.
        m_ChiefMenuBtns.SetActive(GameManager.PlayerDataPool.IsFamilyChief());
    }

    /// <summary>
    /// Closes the member menu and empties the name input.
    /// </summary>
    public void OnCancel()
    {
        m_CurSelectMember = null;
        m_MemberMenu.SetActive(false);
        m_FamilyNameInput.value = string.Empty;
    }

    public void OnClickCreateFamily()
    {
        if (null != ObjManager.MainPlayer && !string.IsNullOrEmpty(m_FamilyNameInput.value))
        {
            ObjManager.MainPlayer.ReqCreateFamily(m_FamilyNameInput.value);
        }
    }

    public void OnClickKickMember()
    {
        if (null != ObjManager.MainPlayer && null != m_CurSelectMember)
        {
            ObjManager.MainPlayer.ReqKickFamilyMember(m_CurSelectMember.Guid);
        }
        // The menu is closed and the kept member forgotten whether or not the request went out.
        OnCancel();
    }

    public void OnClickChangeMaster()
    {
        if (null != ObjManager.MainPlayer && null != m_CurSelectMember)
        {
            ObjManager.MainPlayer.ReqChangeFamilyMaster(m_CurSelectMember.Guid);
        }
        OnCancel();
    }

    public void OnClickLeaveFamily()
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqLeavFamily();
        }
    }
}
