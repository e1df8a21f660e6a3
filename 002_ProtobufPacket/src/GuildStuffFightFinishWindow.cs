/*
 * Shows the end-of-activity results: the guild and personal reward tiers that match the current
 * points, and a paged guild or player ranking. Each time the window is enabled it sends an award
 * info request. Start and the tab handler send rank requests through ReqGuildRank and
 * ReqPlayerRank, which record the rank type so that the page arrows ask for the right list.
 * UpdateGuildRank and UpdatePlayerRank then draw the page stored in GuildStuffFightData. Page
 * numbers are zero-based, and the stored total page acts as the last page index.
 */
using UnityEngine;

public class GuildStuffFightFinishWindow : MonoBehaviour
{

    //奖励信息
    public GuildStuffFightRewardItem guildRewardItem;
    public GuildStuffFightRewardItem selfRewardItem;

    public GameObject objGuildRankRoot;
    public GameObject objPlayerRankRoot;

    //排行
    public GuildStuffFightGuildRankItem[] guildRankItems;
    public GuildStuffFightPlayerRankItem[] playerRankItems;
    public GuildStuffFightGuildRankItem selfGuildRankItems;
    public GuildStuffFightPlayerRankItem selfPlayerRankItems;

    public GameObject objLeftArrow;
    public GameObject objRightArrow;

    public UILabel labelSelfPointDesc;
    public UILabel labelGuildPointDesc;

    public UILabel labelPageNum;

    public GuildStuffFightRewardWindow rewardWindow;

    public TabController tabControllerRank;

    //排名描述，分为前期和最终阶段两种
    public GameObject objGroupPre;
    public GameObject objGroupFinal;

    /// <summary>
    /// 0 means the guild ranking and 1 the player ranking; this value decides which list the page
    /// arrows request.
    /// </summary>
    int m_curPage;
    int m_curRankType;

    void Awake()
    {
        tabControllerRank.delTabChanged = OnTabChange;

        // Picks the final or the earlier-phase description group once, when the window wakes.
        if (GuildStuffFightData.IsFinalWeek())
        {
            objGroupFinal.SetActive(true);
            objGroupPre.SetActive(false);
        }
        else
        {
            objGroupFinal.SetActive(false);
            objGroupPre.SetActive(true);
        }
    }

    void Start()
    {
        // The player ranking, page 0, is requested first, matching the rank type set here.
        m_curRankType = 1;
        ReqPlayerRank(0);
    }

    void OnEnable()
    {
        labelSelfPointDesc.text = StrDictionary.GetClientDictionaryString("#{8459}", GuildStuffFightData.m_selfPoint);
        labelGuildPointDesc.text = StrDictionary.GetClientDictionaryString("#{8458}", GuildStuffFightData.m_guildPoint);

        // Sent on every enable, so reopening the window asks for award info again.
        CG_GSF_ASKAWARDINFO_PAK pak = new CG_GSF_ASKAWARDINFO_PAK();
        pak.SendPacket();
    }

    public void ShowResult()
    {
        gameObject.SetActive(true);
        FreshResult();
    }

    public void FreshResult()
    {
        var tdGuildAwardDictionary = Games.Table.TableManager.GetGuildStuffFightGuildAward();
        Games.Table.Tab_GuildStuffFightGuildAward guildAward = null;
        foreach (var kv_p in tdGuildAwardDictionary)
        {
            // Each entry's first row is tested against an inclusive point range, and a later match
            // overwrites an earlier one. If nothing matches, the award stays null and the reward
            // item hides all its icons.
            if (GuildStuffFightData.m_guildPoint >= kv_p.Value[0].NeedPointMin &&
                GuildStuffFightData.m_guildPoint <= kv_p.Value[0].NeedPointMax)
            {
                guildAward = kv_p.Value[0];
            }
        }

        var tdPlayerAwardDictionary = Games.Table.TableManager.GetGuildStuffFightPlayerAward();
        Games.Table.Tab_GuildStuffFightPlayerAward playerAward = null;
        foreach (var kv_p in tdPlayerAwardDictionary)
        {
            if (GuildStuffFightData.m_selfPoint >= kv_p.Value[0].NeedPointMin &&
                GuildStuffFightData.m_selfPoint <= kv_p.Value[0].NeedPointMax)
            {
                playerAward = kv_p.Value[0];
            }
        }

        guildRewardItem.InitGuildRewardItem(guildAward);
        selfRewardItem.InitSelfRewardItem(playerAward);
    }

    void OnTabChange(TabButton tabButton)
    {
        // Tab buttons are told apart by object name; a tab with any other name sends nothing.
        if (tabButton.name == "PersonReward")
        {
            ReqPlayerRank(0);
        }
        else if (tabButton.name == "GuildReward")
        {
            ReqGuildRank(0);
        }
    }

    void ReqGuildRank(int page)
    {
        CG_GSF_REQRANK_PAK pakRank = new CG_GSF_REQRANK_PAK();
        pakRank.data.reqType = 0;
        pakRank.data.reqPage = page;
        pakRank.SendPacket();

        // Set right after sending, before any reply, so a page click made while the reply is
        // pending already uses the new rank type.
        m_curRankType = 0;
    }

    void ReqPlayerRank(int page)
    {
        CG_GSF_REQRANK_PAK pakRank = new CG_GSF_REQRANK_PAK();
        pakRank.data.reqType = 1;
        pakRank.data.reqPage = page;
        pakRank.SendPacket();

        m_curRankType = 1;
    }
    
    public void UpdatePlayerRank()
    {
        objGuildRankRoot.SetActive(false);
        objPlayerRankRoot.SetActive(true);

        // Each slot past the entries received gets null, which clears its labels, so a short last
        // page leaves no stale rows.
        for (int i = 0; i < playerRankItems.Length; ++i )
        {
            if (i < GuildStuffFightData.m_playerRankPage.Count)
            {
                playerRankItems[i].InitData(GuildStuffFightData.m_playerRankPage[i], i, false);
            }
            else
            {
                playerRankItems[i].InitData(null, i, false);
            }
        }

        selfPlayerRankItems.InitData(GuildStuffFightData.m_selfPlayerRankData, GuildStuffFightData.m_playerRankSelfPos, true);
        
        // The right arrow hides when the current page equals the total page, so the total page is
        // the last page index. Example: current 0 and total 2 show "1/3" with only the right arrow
        // visible.
        objLeftArrow.SetActive(true);
        objRightArrow.SetActive(true);

        if (GuildStuffFightData.m_playerRankCurPage == 0)
        {
            objLeftArrow.SetActive(false);
        }

        if (GuildStuffFightData.m_playerRankCurPage == GuildStuffFightData.m_playerRankTotalPage)
        {
            objRightArrow.SetActive(false);
        }

        labelPageNum.text = string.Format("{0}/{1}", GuildStuffFightData.m_playerRankCurPage + 1, GuildStuffFightData.m_playerRankTotalPage + 1);
    }

    public void UpdateGuildRank()
    {
        objGuildRankRoot.SetActive(true);
        objPlayerRankRoot.SetActive(false);

        for (int i = 0; i < guildRankItems.Length; ++i )
        {
            if (i < GuildStuffFightData.m_guildRankPage.Count)
            {
                guildRankItems[i].InitData(GuildStuffFightData.m_guildRankPage[i], i, false);
            }
            else
            {
                guildRankItems[i].InitData(null, i, false);
            }
        }

        selfGuildRankItems.InitData(GuildStuffFightData.m_selfGuildRankData, GuildStuffFightData.m_guildRankSelfPos, true);

        objLeftArrow.SetActive(true);
        objRightArrow.SetActive(true);

        if (GuildStuffFightData.m_guildRankCurPage == 0)
        {
            objLeftArrow.SetActive(false);
        }

        if (GuildStuffFightData.m_guildRankCurPage == GuildStuffFightData.m_guildRankTotalPage)
        {
            objRightArrow.SetActive(false);
        }

        labelPageNum.text = string.Format("{0}/{1}", GuildStuffFightData.m_guildRankCurPage + 1, GuildStuffFightData.m_guildRankTotalPage + 1);
    }

    public void OnCloseClick()
    {
        gameObject.SetActive(false);
    }

    public void OnClickLeftPage()
    {
        // The neighbouring page is computed from the page stored in GuildStuffFightData, and
        // nothing is sent at either end.
        if (m_curRankType == 0 && GuildStuffFightData.m_guildRankCurPage > 0)
        {
            ReqGuildRank(GuildStuffFightData.m_guildRankCurPage - 1);
        }
        else if (m_curRankType == 1 && GuildStuffFightData.m_playerRankCurPage > 0)
        {
            ReqPlayerRank(GuildStuffFightData.m_playerRankCurPage - 1);
        }
    }

    public void OnClickRightPage()
    {
        if (m_curRankType == 0 && GuildStuffFightData.m_guildRankCurPage < GuildStuffFightData.m_guildRankTotalPage)
        {
            ReqGuildRank(GuildStuffFightData.m_guildRankCurPage + 1);
        }
        else if (m_curRankType == 1 && GuildStuffFightData.m_playerRankCurPage < GuildStuffFightData.m_playerRankTotalPage)
        {
            ReqPlayerRank(GuildStuffFightData.m_playerRankCurPage + 1);
        }
    }

    public void OnClickSelfRewardTip()
    {
        // ShowReward gets 1 for the personal tip and 0 for the guild tip, the same split as the
        // rank types.
        rewardWindow.ShowReward(1);
    }

    public void OnClickGuildRewardTip()
    {
        rewardWindow.ShowReward(0);
    }
}
