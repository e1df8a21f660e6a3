/*
 * Lets the player pick online friends and invite them to the team. UpdateFriendSelectedPanel
 * builds one toggle per online friend, named by the friend's guid. OnFriendToggle keeps
 * m_SelectedGuids in step with the toggles by parsing that name. OnClickInvite sends one team
 * invite per picked guid and hides the panel. OnEnable empties the picks before the list is built,
 * so each opening starts with nothing ticked.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// Panel to invite friends to the team: the online friends with a tick each, and the invite of
/// the ticked ones.
/// </summary>
public class InviteFriendTeamLogic : MonoBehaviour
{
    public UIGrid m_FriendGrid;
    public GameObject m_FriendItem;     // toggle with a label, named by the friend's guid

    private static InviteFriendTeamLogic m_Instance = null;
    public static InviteFriendTeamLogic Instance()
    {
        return m_Instance;
    }

    private List<ulong> m_SelectedGuids = new List<ulong>();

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
        m_SelectedGuids.Clear();
        UpdateFriendSelectedPanel();
    }

    /// <summary>
    /// Rebuilds the list from the friend list; ticks of friends still online are kept.
    /// </summary>
    public void UpdateFriendSelectedPanel()
    {
        Utils.CleanGrid(m_FriendGrid.gameObject);
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        // The picks are rebuilt from the friends shown now, so a friend who went offline drops out
        // of m_SelectedGuids and is not invited.
        List<ulong> stillSelected = new List<ulong>();
        foreach (Relation relation in GameManager.PlayerDataPool.FriendList.RelationDataList.Values)
        {
            // State 1 is online.
            if (null == relation || relation.State != 1 || relation.Guid == ObjManager.MainPlayer.GUID)
            {
                continue;
            }
            GameObject obj = AssetManager.InstantiateObjToParent(m_FriendItem, m_FriendGrid.transform, relation.Guid.ToString());
            if (null == obj)
            {
                continue;
            }
            UILabel label = obj.GetComponentInChildren<UILabel>();
            if (null != label)
            {
                label.text = relation.Name;
            }
            UIToggle toggle = obj.GetComponent<UIToggle>();
            bool bSelected = m_SelectedGuids.Contains(relation.Guid);
            if (null != toggle)
            {
                toggle.value = bSelected;
            }
            if (bSelected)
            {
                stillSelected.Add(relation.Guid);
            }
        }
        m_SelectedGuids = stillSelected;
        m_FriendGrid.Reposition();
    }

    public void OnFriendToggle(GameObject friendItem)
    {
        ulong guid;
        UIToggle toggle = (null != friendItem) ? friendItem.GetComponent<UIToggle>() : null;
        // The guid comes back from the item's name, which was set when the item was instantiated.
        // An item whose name does not parse is ignored.
        if (null == toggle || !ulong.TryParse(friendItem.name, out guid))
        {
            return;
        }
        // Removing first and adding only when the toggle is ticked keeps each guid in the list at
        // most once.
        m_SelectedGuids.Remove(guid);
        if (toggle.value)
        {
            m_SelectedGuids.Add(guid);
        }
    }

    public void OnClickInvite()
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        foreach (ulong guid in m_SelectedGuids)
        {
            ObjManager.MainPlayer.ReqInviteTeam(guid, 0);
        }
        m_SelectedGuids.Clear();
        gameObject.SetActive(false);
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
