/*
 * Form for sending a gold-coin HongBao. Awake fills in the defaults and limit labels and hooks the
 * money and count inputs so each is clamped when it loses focus. ShowSendHongBao opens the window,
 * and the open callback then sets the channel. OnHongBaoSend checks the description, builds a
 * HongBao request from the inputs and the channel, and passes it to HongBaoData.AskSendHongBao.
 */
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;

public class HongBaoSendRoot : MonoBehaviour
{
    private CHANNEL     m_nChannel;
    public UIInput      m_MoneyInput;
    public UIInput      m_HongBaoCount;
    public UIInput      m_HongBaoDesc;
    public UILabel      m_MixMoneyLabel;
    public UILabel      m_MaxMoneyLabel;

    //发红包奖励提示
    public GameObject   m_RuleDec;
    public GameObject   m_RuleDec_line;

    private static HongBaoSendRoot m_Instance = null;

    public CHANNEL Channel
    {
        get { return m_nChannel; }
        set 
        { 
            m_nChannel = value;

            // The reward rule text and its divider line are hidden only for the chatroom channel.
            bool bActive = m_nChannel != CHANNEL.HONGBAO_CHANNEL_CHATROOM;
            m_RuleDec.SetActive(bActive);
            m_RuleDec_line.SetActive(bActive);
        }
    }
    public static HongBaoSendRoot Instance()
    {
        return m_Instance;
    }

    //--------------------------------------------------
    private void Awake()
    {
        m_Instance              = this;
        // Assigned to the field directly, bypassing the setter, so the rule objects keep their
        // scene state until Channel is set.
        m_nChannel              = CHANNEL.HONGBAO_CHANNEL_NONE;
        m_HongBaoDesc.value     = StrDictionary.GetDicByID(5445);  
        // Remaining weekly amount, computed as the VIP bonus plus the configured weekly cap minus
        // the amount already sent. For example, 0 + 50000 - 20000 shows 30000. Nothing clamps the
        // result at zero.
        m_MixMoneyLabel.text    = (VipHelper.Vip_AddGuildHongbaoLimit() + GlobeVar._GameConfig.m_nHongBaoMaxSendGcoinWeek - PlayerCommonData.GetCommonData(COMMONDATA.CD_HONGBAO_GCOIN_SEND)).ToString();

        int nMaxMoneyCanRob     = HongBaoData.GetCanRobMoney(MONEYTYPE.HONGBAO_MONEYTYPE_GCOIN);
        m_MaxMoneyLabel.text    = nMaxMoneyCanRob == 0 ? "0" : nMaxMoneyCanRob.ToString() ;
        
        // The defaults are written first, then clamped by the two handler calls below: 5000 stays
        // within 2000..100000 and 10 stays within 10..20.
        m_MoneyInput.value      = "5000";
        m_HongBaoCount.value    = 10.ToString();
        m_MoneyInput.delOnDeselect = OnMoneyChange;
        m_HongBaoCount.delOnDeselect = OnHongBaoCountChange; 
        
        OnMoneyChange();
        OnHongBaoCountChange();
    }

    //--------------------------------------------------
    private void OnDestroy()
    {
        m_Instance = null;
    }

    //--------------------------------------------------
    public void OnCloseUI()
    {
        UIManager.CloseUI(UIInfo.HongBaoSendRoot);
    }

    //--------------------------------------------------
    public static void ShowSendHongBao(CHANNEL nChannel)
    {
        UIManager.ShowUI(UIInfo.HongBaoSendRoot, OnShowSendHongBao, nChannel);
    }

    //--------------------------------------------------
    public static void OnShowSendHongBao(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }
        if(Instance())
        {
            // Channel is set only once the UI has loaded, so it stays HONGBAO_CHANNEL_NONE until
            // this callback runs.
            Instance().Channel = (CHANNEL)param;
        }
    }

    //--------------------------------------------------
    public void OnMoneyChange()
    {
        // Clamps the input to 2000..100000 and writes the result back. Text that does not parse
        // becomes 2000. For example, "500" gives 2000 and "250000" gives 100000.
        int nWantGiveMoney = 2000;
        if (int.TryParse(m_MoneyInput.value, out nWantGiveMoney))
        {
            if (nWantGiveMoney < 2000)
            {
                nWantGiveMoney = 2000;
            }
            else if (nWantGiveMoney > 100000)
            {
                nWantGiveMoney = 100000;
            }
        }
        else
        {
            nWantGiveMoney = 2000;
        }
        m_MoneyInput.value = nWantGiveMoney.ToString();
    }

    //--------------------------------------------------
    public void OnHongBaoCountChange()
    {
        // Clamps the input to 10..20 the same way, and text that does not parse becomes 10. For
        // example, "3" gives 10 and "50" gives 20.
        int nWantCount = 10;
        if (int.TryParse(m_HongBaoCount.value, out nWantCount))
        {
            if (nWantCount < 10)
            {
                nWantCount = 10;
            }
            else if (nWantCount > 20)
            {
                nWantCount = 20;
            }
        }
        else
        {
            nWantCount = 10;
        }

        m_HongBaoCount.value = nWantCount.ToString();
    }

    //--------------------------------------------------
    public void OnHongBaoSend()
    {
        //这句话存在屏蔽关键词！
        if (ChatFilter.IsStrFilter_Chat(m_HongBaoDesc.value))
        {
            Utils.CentreNotice(3301, false);
            return;
        }

        // The length limit is 31, as measured by Utils.GetUIStringProbableLength. It is checked
        // only after the text passes the chat filter.
        if (Utils.GetUIStringProbableLength(m_HongBaoDesc.value) > 31)
        {
            Utils.CentreNotice(5854, false);
            return;
        }

        HongBao reqHongBao   = new HongBao();
        reqHongBao.Desc      = m_HongBaoDesc.value;
        reqHongBao.Type      = (int)HongBao.RECORD_TYPE.RECORD_TYPE_BIG;
        reqHongBao.Channel   = (short)Channel;

        int nHongBaoCount = 10;
        // On a failed parse TryParse leaves 0, not the initial 10. The value therefore relies on
        // the deselect handler having already clamped the input; the money parse below works the
        // same way.
        int.TryParse(m_HongBaoCount.value, out nHongBaoCount);
        reqHongBao.MaxCount  = nHongBaoCount;

        // The money type is always gold coin, whatever the channel.
        reqHongBao.MoneyType = (int)MONEYTYPE.HONGBAO_MONEYTYPE_GCOIN;

        int nWantGiveMoney = 2000;
        int.TryParse(m_MoneyInput.value, out nWantGiveMoney);
        reqHongBao.Money     = nWantGiveMoney;

        HongBaoData.AskSendHongBao(reqHongBao);
    }

    //--------------------------------------------------
    public void OnSendRule()
    {

        HelpTipsController.ShowTips(StrDictionary.GetDicByID(5443), string.Empty);
    }
}
