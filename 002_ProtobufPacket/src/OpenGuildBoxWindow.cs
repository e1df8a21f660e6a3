using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Guild gift-box open panel: who sent the box and what opening it costs (from the server's open
/// check), the result of the open, and how many boxes the player has opened today against the daily
/// maximum. Instance() is set only while the panel is shown.
/// </summary>
public class OpenGuildBoxWindow : MonoBehaviour
{
    private static OpenGuildBoxWindow m_Instance = null;
    public static OpenGuildBoxWindow Instance()
    {
        return m_Instance;
    }

    public UILabel m_SenderNameLabel;
    public UILabel m_OpenMoneyLabel;
    public UILabel m_OpenCountLabel;
    public UILabel m_OpenRetLabel;

    void OnEnable()
    {
        m_Instance = this;
        m_SenderNameLabel.text = string.Empty;
        m_OpenMoneyLabel.text = string.Empty;
        m_OpenRetLabel.text = string.Empty;
        UpdateOpenCount();
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    void UpdateOpenCount()
    {
        m_OpenCountLabel.text = PlayerCommonData.GetCommonData(COMMONDATA.CD_GUILDBOX_TODAYOPENSUCCESS) + "/" + GlobeVar._GameConfig.m_nGuildBoxOpenSuccessDayMax;
    }

    public void HandleSyncGuildBox(ProtobufPacket.GC_GUILDBOX_SYNC packet)
    {
        UpdateOpenCount();
    }

    public void HandleOpenCheck(string szSenderName, int nOpenMoney)
    {
        m_SenderNameLabel.text = szSenderName;
        m_OpenMoneyLabel.text = nOpenMoney.ToString();
        m_OpenRetLabel.text = string.Empty;
    }

    public void HandleGuildBoxOpen(int nOpenRet)
    {
        m_OpenRetLabel.text = nOpenRet.ToString();
        UpdateOpenCount();
    }

    public void OnCloseClick()
    {
        gameObject.SetActive(false);
    }
}
