/*
 * Shows how many gifts each host of the current chat room has received against the room type's
 * targets, and whether the main player has already given a gift. OnShowGift activates the panel
 * and refreshes it through UpdateGiftInfo, which reads everything from GameManager.PlayerDataPool.
 * The static instance is set in Awake and cleared in OnDestroy.
 */
using UnityEngine;
using Games.Table;

/// <summary>
/// Gift panel of the chat room: the gifts the hosts have got against the room's target counts, and
/// whether the main player has already given his gift in this room.
/// </summary>
public class ChatRoomGiftController : MonoBehaviour
{
    private static ChatRoomGiftController m_Instance = null;
    public static ChatRoomGiftController Instance()
    {
        return m_Instance;
    }

    public UILabel m_HostNameLabel;
    public UILabel m_HostGiftLabel;
    public UILabel m_FHostNameLabel;
    public UILabel m_FHostGiftLabel;
    public GameObject m_SentTips;       // 已赠送
    public UIButton m_SendButton;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    public void OnShowGift()
    {
        gameObject.SetActive(true);
        UpdateGiftInfo();
    }

    public void OnCancel()
    {
        gameObject.SetActive(false);
    }

    public void UpdateGiftInfo()
    {
        bool bSent = GameManager.PlayerDataPool.m_ChatRoomSentGift;
        m_SentTips.SetActive(bSent);
        m_SendButton.isEnabled = !bSent;

        ChatRoomInfo room = GameManager.PlayerDataPool.m_ChatRoomInfo;
        // With no valid room, all four labels are cleared; the sent tip and the send button still
        // follow the sent flag.
        if (null == room || !room.IsValid())
        {
            m_HostNameLabel.text = string.Empty;
            m_HostGiftLabel.text = string.Empty;
            m_FHostNameLabel.text = string.Empty;
            m_FHostGiftLabel.text = string.Empty;
            return;
        }
        // The row for the room type supplies the targets, index 0 for the host and 1 for the
        // second host; for example, 12 gifts against a target of 50 gives "12/50", and with no row
        // only "12" is shown.
        Tab_ChatRoomInfo tabRoom = TableManager.GetChatRoomInfoByID(room.m_nRoomType, 0);
        m_HostNameLabel.text = room.m_Host.m_szName;
        m_HostGiftLabel.text = (null != tabRoom) ? string.Format("{0}/{1}", room.m_nGiftCount, tabRoom.GetGiftCountbyIndex(0)) : room.m_nGiftCount.ToString();
        m_FHostNameLabel.text = room.m_fHost.m_szName;
        m_FHostGiftLabel.text = (null != tabRoom) ? string.Format("{0}/{1}", room.m_nFGiftCount, tabRoom.GetGiftCountbyIndex(1)) : room.m_nFGiftCount.ToString();
    }
}
