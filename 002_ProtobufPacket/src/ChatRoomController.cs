using UnityEngine;

/// <summary>
/// Chat room window (UIInfo.ChatRoom) with its tabs: room list, chat and members. Instance() is
/// set only while the window is shown, so the room handlers open it when it is closed and switch
/// its tab when it is open.
/// </summary>
public class ChatRoomController : UIControllerBase<ChatRoomController>
{
    public TabController m_TabController;

    void OnEnable()
    {
        SetInstance(this);
    }

    void OnDisable()
    {
        SetInstance(null);
    }

    public void ChangeTab(string szTabName)
    {
        m_TabController.ChangeTab(szTabName);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.ChatRoom);
    }
}
