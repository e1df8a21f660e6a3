/*
 * Fills a panel with one friend's relation points and a state-coloured list of point milestones
 * read from the reward table; closing goes through the owning chat page, or just hides the panel
 * when there is no owner.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;

/// <summary>
/// Friend point rewards of one friend in the friend chat: one line per milestone of the
/// FrdPointValueMileStoneReward table, marked taken, ready (the friend points reach it) or not yet.
/// </summary>
public class FriendPointValueAwardLogic : MonoBehaviour
{
    public UILabel m_PointLabel;
    public UILabel m_MileStoneLabel;

    private ulong m_FriendGuid = ulong.MaxValue;
    private FriendChatLogic m_Owner = null;

    public void InitRewardInfo(ulong friendGuid, FriendChatLogic owner)
    {
        m_FriendGuid = friendGuid;
        m_Owner = owner;
        Relation relation;
        uint nPoint = 0;
        // A friend missing from the relation list, or stored as null, shows 0 points.
        if (GameManager.PlayerDataPool.FriendList.RelationDataList.TryGetValue(friendGuid, out relation) && null != relation)
        {
            nPoint = relation.RelationPoint;
        }
        m_PointLabel.text = nPoint.ToString();

        string strText = string.Empty;
        int nIndex = 0;
        // Table ids are walked from 0 upward and the loop stops at the first id with no row, so
        // rows after a gap in the ids are never shown.
        for (Tab_FrdPointValueMileStoneReward info = TableManager.GetFrdPointValueMileStoneRewardByID(nIndex, 0);
            null != info;
            info = TableManager.GetFrdPointValueMileStoneRewardByID(++nIndex, 0))
        {
            string strState;
            // The taken check comes first, so a claimed milestone keeps the taken colour even
            // though the points reach it.
            if (GameManager.PlayerDataPool.FriendList.GetFriendPointRewardStatusByIndex(nIndex, friendGuid))
            {
                strState = "[808080]";      // taken
            }
            else if (nPoint >= info.PointLevelValue)
            {
                strState = "[7eff00]";      // ready
            }
            else
            {
                strState = "[ffffff]";      // not yet
            }
            strText += string.Format("{0}{1}[-]\n", strState, info.PointLevelValue);
        }
        m_MileStoneLabel.text = strText;
    }

    public void OnClickClose()
    {
        if (null != m_Owner)
        {
            m_Owner.OnClickClosetFriendPointRewardPanel();
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
