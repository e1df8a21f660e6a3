using UnityEngine;
using Games.Table;

/// <summary>
/// Title tips (UIInfo.TitleTips): the title's name in its colour and its description. Opened from a
/// title link button it also offers to put the title as a link into the chat being written.
/// </summary>
public class TitleTipsController : MonoBehaviour
{
    public enum ShowType
    {
        Info,
        LinkBtn,
    }

    private static TitleTipsController m_Instance = null;
    public static TitleTipsController Instance()
    {
        return m_Instance;
    }

    public UILabel m_NameLabel;
    public UILabel m_DescLabel;
    public GameObject m_LinkBtn;

    // The open parameters wait here while the window loads.
    private static int m_nTitleId = -1;
    private static string m_TitleName = string.Empty;
    private static ShowType m_ShowType = ShowType.Info;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    public static void ShowTitleTips(int nTitleId, string szTitleName, ShowType type)
    {
        m_nTitleId = nTitleId;
        m_TitleName = null != szTitleName ? szTitleName : string.Empty;
        m_ShowType = type;
        UIManager.ShowUI(UIInfo.TitleTips, OnShowTitleTips);
    }

    static void OnShowTitleTips(bool bSuccess, object param)
    {
        if (bSuccess && null != m_Instance)
        {
            m_Instance.UpdateTips();
        }
    }

    void UpdateTips()
    {
        Tab_TitleData titleData = TableManager.GetTitleDataByID(m_nTitleId, 0);
        m_NameLabel.text = (null != titleData ? titleData.Color : string.Empty) + m_TitleName;
        m_DescLabel.text = null != titleData ? titleData.TitleDesc : string.Empty;
        m_LinkBtn.SetActive(m_ShowType == ShowType.LinkBtn);
    }

    /// <summary>
    /// The link goes to the chat room, the social chat, the loudspeaker or the chat window, the
    /// first of these that is open for writing.
    /// </summary>
    public void OnLinkBtnClick()
    {
        if (ChatRoomChatController.Instance() != null)
        {
            ChatRoomChatController.SetTipsBtnLink(m_nTitleId, m_TitleName);
        }
        else if (RelationController.Instance() != null)
        {
            if (RelationController.Instance().IsChatWndOpenedInSocial())
            {
                RelationController.Instance().SetTipsBtnLink(m_nTitleId, m_TitleName);
            }
        }
        else if (LoudSpeakerWindow.Instance() != null && LoudSpeakerWindow.Instance().m_LoudSpeakerSend.activeSelf)
        {
            LoudSpeakerWindow.Instance().SetTipsBtnLink(m_nTitleId, m_TitleName);
        }
        else
        {
            ChatInfoController.SetTipsBtnLink(m_nTitleId, m_TitleName);
        }
        CloseWindow();
    }

    public void CloseWindow()
    {
        UIManager.CloseUI(UIInfo.TitleTips);
    }
}
