using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// The parts of the player's data that follow the game settings (GlobeVar, the server's game
/// config) and the player's own preferences: money rules, shops and their daily red dots,
/// security data.
/// </summary>
public partial class PlayerData
{
    /// <summary>
    /// Silver the player can pay: silver plus gold, a gold coin standing for
    /// EXCHANGENUM_GOLD_TO_SILVER silver when silver runs short.
    /// </summary>
    public long GetMoney_TotalAvailableSilverCoin()
    {
        return m_SilverCoin + m_GoldCoin * GlobeVar.EXCHANGENUM_GOLD_TO_SILVER;
    }

    /// <summary>
    /// Starts the wait before the mercenary offer: a random time between the recommend bounds, so
    /// players waiting together do not all get it at once.
    /// </summary>
    public void StartAutoTeamCountDown()
    {
        AutoTeamCD = UnityEngine.Random.Range(GlobeVar.TEAM_MERCEMARY_RECOMMEND_MIN_TIME, GlobeVar.TEAM_MERCEMARY_RECOMMEND_MAX_TIME + 1);
    }

    #region 商店
    private List<LimitShopGoods> m_LimitShopInfo = new List<LimitShopGoods>();
    private List<RechargeScoreShopGoods> m_RechargeScoreShopInfo = new List<RechargeScoreShopGoods>();

    public List<LimitShopGoods> LimitShopInfo { get { return m_LimitShopInfo; } }
    public List<RechargeScoreShopGoods> RechargeScoreShopInfo { get { return m_RechargeScoreShopInfo; } }

    /// <summary>
    /// The recharge score shop is switched on and, when the config gives its dates, today is
    /// between them.
    /// </summary>
    public bool IsShowRechargeScoreShop()
    {
        if (!GlobeVar._GameConfig.m_bOpenRechargeScoreShop)
        {
            return false;
        }
        long nStart = GlobeVar._GameConfig.m_nRechargeScoreShopStartTime;
        long nEnd = GlobeVar._GameConfig.m_nRechargeScoreShopEndTime;
        if (nStart <= 0 || nEnd <= 0)
        {
            return true;
        }
        DateTime now = DateTime.Now;
        return now >= Utils.GetNumeralDateTime(nStart) && now <= Utils.GetNumeralDateTime(nEnd);
    }
    #endregion

    #region 每日提示红点
    // Each daily red dot shows until the player looks at it; the day it was seen is kept in the
    // player's preferences, so it comes back the next day.
    private static int Today
    {
        get { return Utils.DateToNumeralDay(DateTime.Now); }
    }

    public void SetLimitShopAlreadyTipToday()
    {
        PlayerPreferenceData.LimitShopTipDay = Today;
    }

    public bool IsShowLimitShopRed()
    {
        return m_LimitShopInfo.Count > 0 && PlayerPreferenceData.LimitShopTipDay != Today;
    }

    public void SetYuanBaoShopAlreadyTipToday()
    {
        PlayerPreferenceData.YuanBaoShopTipDay = Today;
    }

    public bool IsShowYuanBaoShopTimeFlag()
    {
        return PlayerPreferenceData.YuanBaoShopTipDay != Today;
    }

    public void SetRechargeScoreShopAlreadyTipToday()
    {
        PlayerPreferenceData.RechargeScoreShopTipDay = Today;
    }

    public bool IsShowRechargeScoreShopRed()
    {
        return IsShowRechargeScoreShop() && PlayerPreferenceData.RechargeScoreShopTipDay != Today;
    }

    public void SetSoulBodyAlreadyTipToday()
    {
        PlayerPreferenceData.SoulBodyTipDay = Today;
    }

    public bool IsShowSoulBodyRed()
    {
        return GlobeVar._GameConfig.m_IsOpenSoulBody && PlayerPreferenceData.SoulBodyTipDay != Today;
    }

    public void SetGeneAlreadyTipToday()
    {
        PlayerPreferenceData.GeneTipDay = Today;
    }

    public bool IsShowGeneRed()
    {
        return PlayerPreferenceData.GeneTipDay != Today;
    }
    #endregion

    #region 安全
    private SecPasswordData m_PlayerSecPassWordData = new SecPasswordData();
    private VerifyCodeData m_PlayerVerifyCodeData = new VerifyCodeData();
    private TalismanList m_TalismanList = new TalismanList();

    public SecPasswordData PlayerSecPassWordData { get { return m_PlayerSecPassWordData; } }
    public VerifyCodeData PlayerVerifyCodeData { get { return m_PlayerVerifyCodeData; } }
    /// <summary>The talismans the player has collected.</summary>
    public TalismanList TalismanList { get { return m_TalismanList; } }
    #endregion

    partial void CleanUpGame()
    {
        m_LimitShopInfo.Clear();
        m_RechargeScoreShopInfo.Clear();
        m_PlayerSecPassWordData = new SecPasswordData();
        m_PlayerVerifyCodeData = new VerifyCodeData();
        m_TalismanList.CleanUp();
    }
}
