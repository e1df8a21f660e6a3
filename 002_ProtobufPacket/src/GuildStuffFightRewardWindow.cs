/*
 * Fills one shared grid with reward rows from either the guild-ranking table or the player-ranking
 * table, and a two-tab control switches between them. ShowReward picks a tab by number and
 * activates the window. Awake hooks OnTabChange so that later tab switches rebuild the grid, and
 * Start builds the first list from whichever tab is highlighted. Each rebuild clears the grid,
 * instantiates one row per table key, gives that row the first record of the key's list, and flags
 * the grid for repositioning.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Table;

public class GuildStuffFightRewardWindow : MonoBehaviour
{
    public GameObject objRewardItem;
    public UIGrid     objRewardGrid;

    //玩家排名奖励和工会排名奖励
    public TabController m_tabController;

    //芳名单奖励列表
    public UIScrollView m_scrollViewReward;

    //--------------------------------------------------
    void Awake()
    {
        // Wired in Awake, before Start or any click, so that later tab changes rebuild the grid
        // through OnTabChange.
        m_tabController.delTabChanged = OnTabChange;
    }

    void Start()
    {
        // Opens on the list of the tab ShowReward chose before Start, else on the personal list.
        TabButton curTab = m_tabController.GetHighlightTab();
        if (null != curTab && curTab.name == "GuildReward")
        {
            ShowGuildReward();
        }
        else
        {
            ShowSelfReward();
        }
    }

    //--------------------------------------------------
    // 0-工会排名奖励 1-个人排名奖励
    public void ShowReward(int type)
    {
        // Type 0 selects the guild tab and 1 the personal tab. Any other value leaves the tab as
        // it was but still shows the window.
        if (type == 0)
        {
            m_tabController.ChangeTab("GuildReward");
        }
        else if (type == 1)
        {
            m_tabController.ChangeTab("PersonReward");
        }
        this.gameObject.SetActive(true);
    }

    //--------------------------------------------------
    private void OnTabChange(TabButton curTab)
    {
        // Tabs are matched by GameObject name, so these names must equal the ones ShowReward
        // passes to ChangeTab.
        if (curTab.name == "PersonReward")
        {
            ShowSelfReward();
        }
        else if (curTab.name == "GuildReward")
        {
            ShowGuildReward();
        }
    }

    //--------------------------------------------------
    private void ShowGuildReward()
    {
        Utils.CleanGrid(objRewardGrid.gameObject);
        Dictionary<int, List<Tab_GuildStuffFightGuildAward>> allGuildReward = TableManager.GetGuildStuffFightGuildAward();
        foreach (KeyValuePair<int, List<Tab_GuildStuffFightGuildAward>> rewardData in allGuildReward)
        {
            GameObject itemObj = AssetManager.InstantiateObjToParent(objRewardItem, objRewardGrid.transform);
            if (null == itemObj)
            {
                continue;
            }

            GuildStuffFightRewardItem item = itemObj.GetComponent<GuildStuffFightRewardItem>();
            if (null == item)
            {
                continue;
            }

            // Only the first record of each key's list is shown, one row per key. If a key holds
            // an empty list, indexing [0] throws.
            item.InitGuildRewardItem(rewardData.Value[0]);
        }

        // Resets the scroll view to its start so the new list does not open at the old list's
        // scroll offset.
        m_scrollViewReward.ResetPosition();

        // Asks the grid to lay out the new children on its next update rather than immediately.
        objRewardGrid.repositionNow = true;
    }

    //--------------------------------------------------
    private void ShowSelfReward()
    {
        Utils.CleanGrid(objRewardGrid.gameObject);
        Dictionary<int, List<Tab_GuildStuffFightPlayerAward>> allSelfReward = TableManager.GetGuildStuffFightPlayerAward();
        foreach (KeyValuePair<int, List<Tab_GuildStuffFightPlayerAward>> rewardData in allSelfReward)
        {
            GameObject itemObj = AssetManager.InstantiateObjToParent(objRewardItem, objRewardGrid.transform);
            if (null == itemObj)
            {
                continue;
            }

            GuildStuffFightRewardItem item = itemObj.GetComponent<GuildStuffFightRewardItem>();
            if (null == item)
            {
                continue;
            }

            item.InitSelfRewardItem(rewardData.Value[0]);
        }

        objRewardGrid.repositionNow = true;
    }

    //--------------------------------------------------
    public void OnClickClose()
    {
        this.gameObject.SetActive(false);
    }
}
