/*
 * Rebuilds the room list on every enable. UpdateChatRoomListData clears the grid and then creates
 * one row for each valid room in GameManager.PlayerDataPool.ChatRoomList. It fills each row's
 * child labels by name through SetLabel, shows the empty tip when no row was created, and
 * repositions the grid.
 */
using UnityEngine;

/// <summary>
/// Room list tab of the chat room window: one row per room of GameManager.PlayerDataPool.ChatRoomList
/// with its name, hosts and number of viewers.
/// </summary>
public class ChatRoomListController : UIControllerBase<ChatRoomListController>
{
    public UIGrid m_RoomGrid;
    public GameObject m_RoomItem;       // row with the labels below
    public GameObject m_EmptyTips;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        UpdateChatRoomListData();
    }

    public void UpdateChatRoomListData()
    {
        Utils.CleanGrid(m_RoomGrid.gameObject);
        // nIndex is incremented before the null check on obj, so it counts every row it tried to
        // create and gives each a distinct name.
        int nIndex = 0;
        foreach (ChatRoom room in GameManager.PlayerDataPool.ChatRoomList)
        {
            if (null == room || !room.IsValid())
            {
                continue;
            }
            // Rows are named "1000", "1001" and so on; all these names have the same length, so
            // they compare in list order.
            GameObject obj = AssetManager.InstantiateObjToParent(m_RoomItem, m_RoomGrid.transform, (nIndex + 1000).ToString());
            nIndex++;
            if (null == obj)
            {
                continue;
            }
            SetLabel(obj, "RoomName", room.m_szRoomName);
            SetLabel(obj, "HostName", room.m_hostName);
            SetLabel(obj, "FHostName", room.m_fhostName);
            SetLabel(obj, "MemberNum", room.m_nMemberNum.ToString());
        }
        m_EmptyTips.SetActive(nIndex == 0);
        m_RoomGrid.Reposition();
    }

    /// <summary>
    /// If the named child or its UILabel is missing, the row is left untouched; null text is shown
    /// as empty.
    /// </summary>
    static void SetLabel(GameObject item, string childName, string text)
    {
        Transform child = item.transform.Find(childName);
        UILabel label = (null != child) ? child.GetComponent<UILabel>() : null;
        if (null != label)
        {
            label.text = (null != text) ? text : string.Empty;
        }
    }
}
