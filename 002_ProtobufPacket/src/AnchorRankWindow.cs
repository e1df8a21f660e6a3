/*
 * Shows a two-level leaderboard: an outer tab picks actor or user ranking and an inner tab picks
 * today, week or history. Enabling the window resets both tabs to their first choice, hooks the
 * two tab controllers and the AnchorManager rank-data delegate, and sends a rank request for the
 * current pair. OnDisable unhooks the same three handlers. An outer tab change flows into the sub
 * tab, and a sub tab change redraws from cached data and then asks the server again. Rows are
 * pooled in m_RankUiItemList and reused across redraws, and the footer with the player's own entry
 * is shown only on the user ranking.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Anchor;
using Games.GlobeDefine;

public class AnchorRankWindow : MonoBehaviour
{
    //变量声明区域
    #region State Local Vars.

    public UIScrollView m_ScrollViewRank;
    public UIGrid m_GridRank;
    public GameObject m_ObjRankItemTemplate;
    public TabController m_TotalRankTabCtrl;
    public TabController m_SubRankTabCtrl;
    public GameObject m_ObjTitleTypeActor;
    public GameObject m_ObjTitleTypeUser;
    public GameObject m_ObjScore;

    public UILabel m_LblMyRank;
    public UILabel m_LblMyName;
    public UILabel m_LblMyVipLv;
    public UILabel m_lblMyServer;
    public UILabel m_LblMyScore;

    /// <summary>
    /// The selected pair decides which cached list is drawn and which data-change events are
    /// accepted.
    /// </summary>
    private Anchor_Rank_Type m_CurrTotalRankType = Anchor_Rank_Type.ACTOR;
    private Anchor_Rank_Sub_Type m_CurrSubRankType = Anchor_Rank_Sub_Type.TODAY;

    /// <summary>
    /// Row pool built from m_ObjRankItemTemplate; it only grows, and rows beyond the current list
    /// are hidden, not destroyed.
    /// </summary>
    private List<UIAnchorRankItemBase> m_RankUiItemList = new List<UIAnchorRankItemBase>();

    #endregion

    //属性声明区域
    #region State Local Property.

    public AnchorManager AnchorMgr
    {
        get { return GameManager.PlayerDataPool.AnchorMgr; }
    }

    #endregion

    //函数声明区域
    #region State Local Functions.

    void OnEnable()
    {
        m_CurrTotalRankType = Anchor_Rank_Type.ACTOR;
        m_CurrSubRankType = Anchor_Rank_Sub_Type.TODAY;
        // Handlers are attached before HandleTotalTabChange switches tabs, so any tab event it
        // raises reaches this window.
        AnchorMgr.DelOnChangeRankData += OnRankDataChange;
        m_TotalRankTabCtrl.delTabChanged += OnTotalTabChange;
        m_SubRankTabCtrl.delTabChanged += OnSubTabChange;
        HandleTotalTabChange();
        RequestRankList(m_CurrTotalRankType, m_CurrSubRankType);
    }

    void OnDisable()
    {
        AnchorMgr.DelOnChangeRankData -= OnRankDataChange;
        m_TotalRankTabCtrl.delTabChanged -= OnTotalTabChange;
        m_SubRankTabCtrl.delTabChanged -= OnSubTabChange;
    }

    public void UpdateAllUI()
    {
        UpdateRankListUI();
        UpdateMyScoreUI();
    }

    public void UpdateRankListUI()
    {
        m_ObjTitleTypeActor.SetActive(m_CurrTotalRankType == Anchor_Rank_Type.ACTOR);
        m_ObjTitleTypeUser.SetActive(m_CurrTotalRankType == Anchor_Rank_Type.USER);
        List<RankItemBase> rankList = AnchorMgr.GetRankItemListByType(m_CurrTotalRankType, m_CurrSubRankType);
        int i = 0;
        // After this loop i equals the pool size, so the next loop starts at the first entry
        // without a row. Example: 5 pooled rows and 8 entries fill rows 0–4 here and create rows
        // 5–7 below; with 2 entries, rows 0–1 are filled and rows 2–4 hidden.
        for (i = 0; i < m_RankUiItemList.Count; ++i)
        {
            if (i < rankList.Count)
            {
                m_RankUiItemList[i].gameObject.SetActive(true);
                m_RankUiItemList[i].Init(rankList[i]);
            }
            else
            {
                m_RankUiItemList[i].gameObject.SetActive(false);
            }
        }

        for (; i < rankList.Count; ++i)
        {
            GameObject itemObj = AssetManager.InstantiateObjToParent(m_ObjRankItemTemplate, m_GridRank.transform, "1000" + i);
            if (null == itemObj)
            {
                // Returning here leaves the remaining entries without rows and skips the grid
                // reposition and scroll reset.
                return;
            }
            UIAnchorRankItem item = itemObj.GetComponent<UIAnchorRankItem>();
            if (null == item)
            {
                Destroy(itemObj);
                itemObj = null;
                return;
            }
            // The pool size equals i here, so Add puts the new row at index i, which the next two
            // lines rely on.
            m_RankUiItemList.Add(item);
            m_RankUiItemList[i].gameObject.SetActive(true);
            m_RankUiItemList[i].Init(rankList[i]);
        }
        m_GridRank.Reposition();
        m_ScrollViewRank.ResetPosition();
    }

    void UpdateMyScoreUI()
    {
        if (m_CurrTotalRankType == Anchor_Rank_Type.USER)
        {
            m_ObjScore.SetActive(true);
            // The common-data index is offset by the sub tab's enum value and clamped at zero
            // before the cast.
            int cdIndex = 124 + (int)m_CurrSubRankType;
            cdIndex = cdIndex > 0 ? cdIndex : 0;
            int myScore = PlayerCommonData.GetCommonData((COMMONDATA)cdIndex);
            myScore = myScore > 0 ? myScore : 0;
            AnchorUserRankItem item = GetCurrentMyRankItem();
            string rank = string.Empty;
            string name = string.Empty;
            string vipLv = string.Empty;
            string serverName = string.Empty;
            string score = string.Empty;
            // When the player is not in the list, the rank label shows a dictionary text and the
            // other labels are cleared.
            if (item == null)
            {
                rank = StrDictionary.GetClientDictionaryString("#{8781}");//未上榜
                name = string.Empty;
                vipLv = string.Empty;
                serverName = string.Empty;
                score = string.Empty;
            }
            else
            {
                rank = item.Rank.ToString();
                name = item.Nick;
                vipLv = item.VipLevel.ToString();
                serverName = item.ServerName;
                score = item.Score.ToString();
            }
            m_LblMyRank.text = rank;
            m_LblMyName.text = name;
            m_LblMyVipLv.text= vipLv;
            m_lblMyServer.text = serverName;
            m_LblMyScore.text = score;
        }
        else
        {
            m_ObjScore.SetActive(false);
        }
    }

    public AnchorUserRankItem GetCurrentMyRankItem()
    {
        // Matches only AnchorUserRankItem entries whose Guid equals the main player's GUID; null
        // means the player is not listed.
        List<RankItemBase> rankList = AnchorMgr.GetRankItemListByType(m_CurrTotalRankType, m_CurrSubRankType);
        for (int i = 0; i < rankList.Count; ++i)
        {
            AnchorUserRankItem item = rankList[i] as AnchorUserRankItem;
            if (null != item && item.Guid == ObjManager.MainPlayer.GUID)
            {
                return item;
            }
        }
        return null;
    }

    public void OnRankDataChange(Anchor_Rank_Type rankType, Anchor_Rank_Sub_Type subRankType)
    {
        // Updates for a pair not on screen are ignored; that data is drawn once its tab is
        // selected.
        if (m_CurrTotalRankType == rankType && m_CurrSubRankType == subRankType)
        {
            UpdateAllUI();
        }
    }

    public void OnTotalTabChange(TabButton tabBtn)
    {
        m_CurrTotalRankType = GetTotalTabType(tabBtn.name);
        // This handler does not redraw; it resets to the today sub tab and leaves drawing to the
        // sub tab switch.
        m_CurrSubRankType = Anchor_Rank_Sub_Type.TODAY;
        HandleSubTabChange();
    }

    public void OnSubTabChange(TabButton tabBtn)
    {
        m_CurrSubRankType = getSubTabType(tabBtn.name);
        // Redraws from what AnchorManager already holds so the list changes at once; a later data
        // change for this pair redraws through OnRankDataChange.
        UpdateAllUI();
        RequestRankList(m_CurrTotalRankType, m_CurrSubRankType);
    }

    public void HandleTotalTabChange()
    {
        m_TotalRankTabCtrl.ChangeTab(GetTotalTabName(m_CurrTotalRankType));
    }

    public void HandleSubTabChange()
    {
        m_SubRankTabCtrl.ChangeTab(GetSubTabName(m_CurrSubRankType));
    }

    /// <summary>
    /// The name and type functions below are inverses for known values: an unknown enum gives a
    /// null name, and an unknown name falls back to ACTOR or TODAY.
    /// </summary>
    public string GetTotalTabName(Anchor_Rank_Type type)
    {
        string name = null;
        switch (type)
        {
            case Anchor_Rank_Type.ACTOR:
                name = "01_Button";
                break;
            case Anchor_Rank_Type.USER:
                name = "02_Button";
                break;
            default:
                break;
        }
        return name;
    }

    public string GetSubTabName(Anchor_Rank_Sub_Type subType)
    {
        string name = null;
        switch (subType)
        {
            case Anchor_Rank_Sub_Type.TODAY:
                name = "01_Button";
                break;
            case Anchor_Rank_Sub_Type.WEEK:
                name = "02_Button";
                break;
            case Anchor_Rank_Sub_Type.HISTORY:
                name = "03_Button";
                break;
            default:
                break;
        }
        return name;
    }

    public Anchor_Rank_Type GetTotalTabType(string tabName)
    {
        var type = Anchor_Rank_Type.ACTOR;
        switch (tabName)
        {
            case "01_Button":
                type = Anchor_Rank_Type.ACTOR;
                break;
            case "02_Button":
                type = Anchor_Rank_Type.USER;
                break;
            default:
                break;
        }
        return type;
    }

    public Anchor_Rank_Sub_Type getSubTabType(string subTabName)
    {
        var type = Anchor_Rank_Sub_Type.TODAY;
        switch (subTabName)
        {
            case "01_Button":
                type = Anchor_Rank_Sub_Type.TODAY;
                break;
            case "02_Button":
                type = Anchor_Rank_Sub_Type.WEEK;
                break;
            case "03_Button":
                type = Anchor_Rank_Sub_Type.HISTORY;
                break;
            default:
                break;
        }
        return type;
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
    #region Network Function

    public void RequestRankList(Anchor_Rank_Type rankType, Anchor_Rank_Sub_Type subType)
    {
        CG_ANCHOR_RANKREQ_PAK packet = new CG_ANCHOR_RANKREQ_PAK();
        // AnchorManager.GetMsgRankType merges the outer and inner types into one message type,
        // which is sent as its integer value.
        packet.data.RankType = (int)AnchorManager.GetMsgRankType(rankType, subType);
        packet.SendPacket();
    }

    #endregion

    #endregion
}
