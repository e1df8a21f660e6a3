using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// VIP compare panel: the player's VIP level beside the level chosen in the VIP window, with the
/// numbers of each level side by side (extra sign-ins, free chats, coin-buy multiplier, guild red
/// envelopes, recharge doubles, guild box daily maximum).
/// </summary>
public class VipCompareLogic : MonoBehaviour
{
    public UILabel m_MyVipLabel;
    public UILabel m_TarVipLabel;
    // one label per value, in the order of GetValues
    public UILabel[] m_MyValueLabels;
    public UILabel[] m_TarValueLabels;

    public void InitVipInfo(int nTarVipLevel)
    {
        int nMyVipLevel = null != ObjManager.MainPlayer ? ObjManager.MainPlayer.VipLevel : 0;
        m_MyVipLabel.text = VipHelper.GetVipName(nMyVipLevel);
        m_TarVipLabel.text = VipHelper.GetVipName(nTarVipLevel);
        ShowValues(m_MyValueLabels, nMyVipLevel);
        ShowValues(m_TarValueLabels, nTarVipLevel);
    }

    static int[] GetValues(Tab_VipLevel tabVip)
    {
        return new int[] { tabVip.AddSignIn, tabVip.AddFreeChat, tabVip.AddBuyCoin, tabVip.AddGuildHongbao, tabVip.AddChargeDouble, tabVip.GuildBoxDayMax };
    }

    static void ShowValues(UILabel[] labels, int nVipLevel)
    {
        Tab_VipLevel tabVip = TableManager.GetVipLevelByID(nVipLevel, 0);
        int[] values = null != tabVip ? GetValues(tabVip) : new int[0];
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].text = i < values.Length ? values[i].ToString() : string.Empty;
        }
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }
}
