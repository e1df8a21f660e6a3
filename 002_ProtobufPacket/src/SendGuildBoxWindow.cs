/*
 * Drives the popup for sending money into a guild box. When the window is enabled, it fills the
 * amount label with the configured minimum and writes a description of today's remaining
 * allowance. The numeric keyboard writes the player's choice back into that same label.
 * OnSendOKClick then parses the label and sends the amount in a packet, so the label text is the
 * only state shared between the keyboard callback and the send handler. HandleGuildBoxSend closes
 * the window.
 */
using Games.GlobeDefine;
using Games.Table;
using UnityEngine;

public class SendGuildBoxWindow : MonoBehaviour
{
    public UILabel m_SendMoneyLabel;
    public UILabel m_DescLabel;

    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so Instance() returns null whenever the window is
    /// hidden.
    /// </summary>
    private static SendGuildBoxWindow m_Instance = null;

    public static SendGuildBoxWindow Instance()
    {
        return m_Instance;
    }

    void    OnEnable()
    {
        m_Instance = this;

        // The minimum is written before the player and VIP checks, so the label holds a parseable
        // amount even when the description is never built.
        m_SendMoneyLabel.text = GlobeVar._GameConfig.m_nGuildBoxSendMoneyBoxMin.ToString();
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        Tab_VipLevel temp_VipLevel = TableManager.GetVipLevelByID(ObjManager.MainPlayer.VipLevel, 0);
        if (temp_VipLevel == null)
        {
            return;
        }

        // The first argument is the VIP level's daily maximum minus what was sent today, e.g. 1000
        // - 300 = 700. The second multiplies m_nGuildBoxFullMoneyRefix by 100f. The third divides
        // m_nGuildBoxActiveTime by 60 with integer division, so 90 becomes 1.
        m_DescLabel.text = StrDictionary.GetClientDictionaryString("#{5947}",
                                                                    temp_VipLevel.GuildBoxDayMax - PlayerCommonData.GetCommonData(COMMONDATA.CD_GUILDBOX_TODAYSENDMONEY),
                                                                    GlobeVar._GameConfig.m_nGuildBoxFullMoneyRefix * 100f,
                                                                    GlobeVar._GameConfig.m_nGuildBoxActiveTime / 60);
    }
    void    OnDisable()
    {
        m_Instance = null;
    }

    public void OnNumInputClick()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        Tab_VipLevel temp_VipLevel = TableManager.GetVipLevelByID(ObjManager.MainPlayer.VipLevel, 0);
        if (temp_VipLevel == null)
        {
            return;
        }

        // The keyboard's upper bound is the smaller of the configured maximum and today's
        // remainder. For example, a maximum of 500 with 700 left gives 500, and with 200 left
        // gives 200.
        int iMaxMoney = Mathf.Min(GlobeVar._GameConfig.m_nGuildBoxSendMoneyBoxMax, temp_VipLevel.GuildBoxDayMax - PlayerCommonData.GetCommonData(COMMONDATA.CD_GUILDBOX_TODAYSENDMONEY));
        NumericKeyboardWindow.ShowGameNumKeyBoard(OnMoneyOKClick, GlobeVar._GameConfig.m_nGuildBoxSendMoneyBoxMin, iMaxMoney, string.Empty); 
    }

    void    OnMoneyOKClick(int value)
    {
        m_SendMoneyLabel.text = value.ToString();
    }

    public void OnCloseClick()
    {
        gameObject.SetActive(false);
    }

    public void OnHelpClick()
    {
        Utils.HelpTips(5967);
    }

    public void OnSendOKClick()
    {
        int iSendMoney = 0;
        // The label text comes from OnEnable or the keyboard callback; if it does not parse as an
        // int, no packet is sent.
        if (!int.TryParse(m_SendMoneyLabel.text, out iSendMoney))
        {
            return;
        }

        CG_GUILDBOX_SEND_PAK pak = new CG_GUILDBOX_SEND_PAK();
        pak.data.BoxMoney = iSendMoney;
        pak.SendPacket();
    }

    public void HandleGuildBoxSend()
    {
        gameObject.SetActive(false);
    }
}
