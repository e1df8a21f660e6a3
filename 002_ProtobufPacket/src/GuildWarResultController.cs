/*
 * Fills the guild-war result screen from the GuildWarResult cached in the player data pool each
 * time it is enabled. It sets the outcome banner, the camp marker, the reward labels and the
 * own-guild capture and collect totals, then loads the member list. The list is a
 * ListWrapController that calls OnUpdateGuildWarStatisticItem for each visible slot, reading from
 * m_ShowList. The two toggle buttons rebuild m_ShowList for either the player's guild or the other
 * guilds and flip which button is visible.
 */
using Games.GlobeDefine;
using Games.Table;
using System.Collections.Generic;
using UnityEngine;

public class GuildWarResultController : MonoBehaviour
{
    public ListWrapController m_WrapController;

    public UILabel m_CaptureLabel;
    public UILabel m_CollectLabel;

    //胜负显示
    public GameObject m_WinGO;
    public GameObject m_DrawGO;
    public GameObject m_LoseGO;

    //是否显示我方分战况, 敌方分战况
    public GameObject m_ShowMyGuildBtn;
    public GameObject m_ShowEnemyBtn;

    //退出
    public GameObject m_CloseBtn;

    //奖励
    public GameObject m_BattleReward;
    public UILabel m_ExpLabel;
    public UILabel m_SilverLabel;
    public UILabel m_ContributeLabel;

    //战勋奖励
    public GameObject m_ZhanXunBattleReward;
    public UILabel m_ExpZhanXunLabel;
    public UILabel m_SilverZhanXunLabel;
    public UILabel m_ContributeZhanXunLabel;

    //阵营
    public GameObject m_Red;
    public GameObject m_Blue;

    public GameObject m_DescribeRoot;
    public GameObject m_RewardRoot;

    /// <summary>
    /// Member statistics currently shown, filtered by guild guid. The wrap list callback indexes
    /// into it, so it must be rebuilt before InitList runs.
    /// </summary>
    List<GuildWarMemberStatistic> m_ShowList = new List<GuildWarMemberStatistic>();
    /// <summary>
    /// Everything is recomputed on every enable, so reopening the window reflects the latest cached
    /// result.
    /// </summary>
    private void OnEnable()
    {
        UpdateDate();
    }

    private void UpdateDate()
    {
        // Every banner and the close button start hidden, and each branch below turns on only the
        // ones it needs.
        m_WinGO.SetActive(false);
        m_DrawGO.SetActive(false);
        m_LoseGO.SetActive(false);
        m_CloseBtn.SetActive(false);

        // The screen always opens on the own-guild list, so only the button for switching to the
        // enemy list is visible.
        m_ShowMyGuildBtn.SetActive(false);
        m_ShowEnemyBtn.SetActive(true);

        if (GuildWarClashInfo.IsRedCamp())
        {
            m_Red.SetActive(true);
            m_Blue.SetActive(false);
        }
        else
        {
            m_Blue.SetActive(true);
            m_Red.SetActive(false);
        }

        GuildWarResult rst = GameManager.PlayerDataPool.GuildInfo.m_GuildWarRst;
        // A result of 0 shows the win banner with sound 356, 1 shows the draw banner, and 2 shows
        // the lose banner with sound 357. Each of these hides both camp markers again.
        if (rst.m_nResult == 0)
        {
            m_WinGO.SetActive(true);
            m_Red.SetActive(false);
            m_Blue.SetActive(false);
            GameManager.SoundManager.PlaySoundEffect(356, 1.0f);
        }
        else if (rst.m_nResult == 1)
        {
            m_DrawGO.SetActive(true);
            m_Red.SetActive(false);
            m_Blue.SetActive(false);
        }
        else if (rst.m_nResult == 2)
        {
            m_LoseGO.SetActive(true);
            m_Red.SetActive(false);
            m_Blue.SetActive(false);
            GameManager.SoundManager.PlaySoundEffect(357, 1.0f);
        }
        else
        {
            m_CloseBtn.SetActive(true);
        }


        // A negative result shows the description panel in place of the reward panel.
        if (rst.m_nResult < 0)
        {
            m_DescribeRoot.SetActive(true);
            m_RewardRoot.SetActive(false);
        }
        else
        {
            m_DescribeRoot.SetActive(false);
            m_RewardRoot.SetActive(true);
            //奖励
            m_BattleReward.SetActive(false);
            m_ZhanXunBattleReward.SetActive(false);
            // Each reward ID other than -1 is looked up and fills one of two panels. When several
            // IDs of the same kind appear, the later one overwrites the labels of the earlier one.
            for (int i = 0; i < rst.m_nRewardID.Count; i++)
            {
                if (rst.m_nRewardID[i] != -1)
                {
                    Tab_GuildWarBattleReward tabReward = TableManager.GetGuildWarBattleRewardByID(rst.m_nRewardID[i], 0);
                    if (tabReward != null)
                    {
                        //战勋奖励
                        if (tabReward.IsZhanXunScore > 0)
                        {
                            // For this reward kind, the experience label shows the reward item's
                            // name instead of a number. The contribution value comes from the
                            // global game config, not from the reward row.
                            if (rst.m_nResult == 0)
                            {
                                Tab_CommonItem itemName = TableManager.GetCommonItemByID(tabReward.WinItemID, 0);
                                if (itemName != null)
                                {
                                    m_ExpZhanXunLabel.text = itemName.Name;    //胜利奖励物品名
                                }
                                m_SilverZhanXunLabel.text = tabReward.WinSilver.ToString();
                                m_ContributeZhanXunLabel.text = GlobeVar._GameConfig.m_nGuildWarWinCon.ToString();
                            }
                            else if (rst.m_nResult == 1)
                            {
                                Tab_CommonItem itemName = TableManager.GetCommonItemByID(tabReward.DrawItemID, 0);
                                if (itemName != null)
                                {
                                    m_ExpZhanXunLabel.text = itemName.Name;    //平局奖励物品名
                                }

                                m_SilverZhanXunLabel.text = tabReward.DrawSilver.ToString();
                                m_ContributeZhanXunLabel.text = GlobeVar._GameConfig.m_nGuildWarDrawCon.ToString();
                            }
                            else if (rst.m_nResult == 2)
                            {
                                Tab_CommonItem itemName = TableManager.GetCommonItemByID(tabReward.LoseItemID, 0);
                                if (itemName != null)
                                {
                                    m_ExpZhanXunLabel.text = itemName.Name;    //战败奖励物品名
                                }
                                m_SilverZhanXunLabel.text = tabReward.LoseSilver.ToString();
                                m_ContributeZhanXunLabel.text = GlobeVar._GameConfig.m_nGuildWarLoseCon.ToString();
                            }
                            m_ZhanXunBattleReward.SetActive(true);
                        }
                        else
                        {
                            // The plain reward panel takes experience and silver for the outcome
                            // from the table row, and contribution from the game config.
                            if (rst.m_nResult == 0)
                            {
                                m_ExpLabel.text = tabReward.WinExp.ToString();    //经验
                                m_SilverLabel.text = tabReward.WinSilver.ToString();    //银币
                                m_ContributeLabel.text = GlobeVar._GameConfig.m_nGuildWarWinCon.ToString();    //帮贡
                            }
                            else if (rst.m_nResult == 1)
                            {
                                m_ExpLabel.text = tabReward.DrawExp.ToString();
                                m_SilverLabel.text = tabReward.DrawSilver.ToString();
                                m_ContributeLabel.text = GlobeVar._GameConfig.m_nGuildWarDrawCon.ToString();
                            }
                            else if (rst.m_nResult == 2)
                            {
                                m_ExpLabel.text = tabReward.LoseExp.ToString();
                                m_SilverLabel.text = tabReward.LoseSilver.ToString();
                                m_ContributeLabel.text = GlobeVar._GameConfig.m_nGuildWarLoseCon.ToString();
                            }
                            m_BattleReward.SetActive(true);
                        }
                    }
                }
            }
        }

        // Sums capture and collect over every statistic whose guild guid matches the player's
        // guild. For example, own members with captures 3 and 2 give a total of 5, and rows from
        // other guilds are skipped.
        ulong guid = GameManager.PlayerDataPool.GuildInfo.GuildGuid;
        int Capture = 0;
        int Collect = 0;
        foreach (GuildWarMemberStatistic statistic in rst.m_MemberStatisticList)
        {
            if (guid == statistic.m_GuildGuid)
            {
                Capture += statistic.m_nCapture;
                Collect += statistic.m_nCollect;
            }
        }

        m_CaptureLabel.text = Capture.ToString();
        m_CollectLabel.text = Collect.ToString();

        // Loads the own-guild list to match the default button state set at the start of this
        // method.
        OnLoadGuildMemberStatistic(false);
    }
    /// <summary>
    /// bShowEnemy 是否显示敌方
    /// </summary>
    private void OnLoadGuildMemberStatistic(bool bShowEnemy)
    {
        // Rebuilds m_ShowList from the result's member statistics. Passing true keeps members
        // whose guild guid differs from the player's, and false keeps members of the player's
        // guild. Without a wrap controller it returns before touching the list.
        if (null == m_WrapController)
        {
            return;
        }
        m_ShowList.Clear();
        ulong guid = GameManager.PlayerDataPool.GuildInfo.GuildGuid;
        foreach (GuildWarMemberStatistic statistic in GameManager.PlayerDataPool.GuildInfo.m_GuildWarRst.m_MemberStatisticList)
        {
            if (bShowEnemy)
            {
                if (guid != statistic.m_GuildGuid)
                {
                    m_ShowList.Add(statistic);
                }
            }
            else
            {
                if (guid == statistic.m_GuildGuid)
                {
                    m_ShowList.Add(statistic);
                }
            }
        }

        int appendCount = m_ShowList.Count;


        // The wrap controller is given the item count and the fill callback. It asks for rows by
        // index rather than receiving the list.
        m_WrapController.InitList(appendCount, OnUpdateGuildWarStatisticItem);
    }
    /// <summary>
    /// Called by the wrap controller for each visible slot. It fills the slot's item logic from
    /// m_ShowList at that index and passes index plus one as the rank.
    /// </summary>
    private void OnUpdateGuildWarStatisticItem(GameObject item, int index)
    {
        if (null == item)
        {
            return;
        }
        GuildWarResultListItemLogic logic = item.GetComponent<GuildWarResultListItemLogic>();
        if (logic == null)
        {
            return;
        }
        // An index outside m_ShowList leaves the slot as it was, which covers a wrap controller
        // that still holds rows from a longer earlier list.
        if (0 <= index && index < m_ShowList.Count)
        {
            logic.InitGuildWarInfoListItem(index+1, m_ShowList[index]);
        }
    }

    /// <summary>
    /// Switches to the own-guild list and shows only the button that leads back to the enemy view.
    /// </summary>
    public void OnClickMyGuildBtn()
    {
        OnLoadGuildMemberStatistic(false);
        m_ShowMyGuildBtn.SetActive(false);
        m_ShowEnemyBtn.SetActive(true);
    }

    /// <summary>
    /// Switches to the other guilds' statistics and shows only the button that leads back to the
    /// own-guild view.
    /// </summary>
    public void OnClickEnemyBtn()
    {
        OnLoadGuildMemberStatistic(true);
        m_ShowMyGuildBtn.SetActive(true);
        m_ShowEnemyBtn.SetActive(false);
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.GuildWarResult);
    }
}
