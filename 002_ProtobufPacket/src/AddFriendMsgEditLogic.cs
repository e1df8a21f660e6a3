using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;

/// <summary>
/// Panel where the player writes the message sent with a friend request.
/// </summary>
public class AddFriendMsgEditLogic : UIControllerBase<AddFriendMsgEditLogic>
{
    public UIInput m_MsgInput;

    private ulong m_TargetGuid = ulong.MaxValue;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    /// <summary>
    /// Keeps the guid of the player asked and clears the message of the last request.
    /// </summary>
    public void ShowEditPanel(ulong guid)
    {
        m_TargetGuid = guid;
        if (null != m_MsgInput)
        {
            m_MsgInput.value = string.Empty;
        }
    }

    public void OnClickSend()
    {
        if (null != ObjManager.MainPlayer && m_TargetGuid != ulong.MaxValue)
        {
            string strMsg = (null != m_MsgInput) ? m_MsgInput.value : string.Empty;
            ObjManager.MainPlayer.ReqAddFriend(m_TargetGuid, AddFrienType.RETTYPE_TRYADD, 0, strMsg);
        }
        OnClickClose();
    }

    public void OnClickClose()
    {
        m_TargetGuid = ulong.MaxValue;
        UIManager.CloseUI(UIInfo.AddFrdMsgEidtPanel);
    }
}
