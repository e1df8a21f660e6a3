/*
 * Client-side store for the guild stuff fight activity. The network handlers (OnRecv_*) copy
 * server packets into static fields, then ask any open UI controllers to refresh. The query
 * methods read the server clock and the game config to decide whether the activity is in its
 * notice, active or finished window. Each time check turns the server time into an hhmm integer
 * and passes it with the weekday to the private window helpers, which only recognise the two
 * configured open weekdays (pre and final). Stuff counts from OnRecv_SyncPoint feed IsHaveStuff.
 * OnRecv_SyncPoint and OnCheckItem open the base info window when the state is ACTIVE in
 * LHJN_SCENE_ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtobufPacket;
using Games.GlobeDefine;
using Games.Table;

public class GuildStuffFightData
{
    /// <summary>
    /// All fields are static, so this state is shared by every caller and stays until the next
    /// packet overwrites it.
    /// </summary>
    public static int m_selfPoint = 0;                          // 个人积分
    public static int m_guildPoint = 0;                         // 帮会积分
    public static int m_selfLimitSubmitTime = 0;                // 个人剩余上缴次数
    public static int m_teamLimitSubmitTime = 0;                // 队伍剩余上缴次数

    /// <summary>
    /// Rebuilt from scratch by OnRecv_GuildInfo; each entry holds a member count and its three
    /// stuff counts.
    /// </summary>
    public static List<GuildStuffFight_GuildInstInfo> m_guildInstInfoArray = new List<GuildStuffFight_GuildInstInfo>();//该帮会的副本信息

    public static int m_guildRankCurPage = 0;                   // 当前帮会排行榜页数
    public static int m_guildRankTotalPage = 0;                 // 总帮会排行榜页数
    public static int m_playerRankCurPage = 0;                  // 当前个人排行榜页数
    public static int m_playerRankTotalPage = 0;                // 总个人排行榜页数
    /// <summary>
    /// Only the page last received is kept; a packet for another page replaces these lists rather
    /// than appending to them.
    /// </summary>
    public static List<GuildStuffFight_GuildRankData> m_guildRankPage = new List<GuildStuffFight_GuildRankData>();      //该页帮会排行数据
    public static List<GuildStuffFight_PlayerRankData> m_playerRankPage = new List<GuildStuffFight_PlayerRankData>();   //该页个人排行数据
    /// <summary>
    /// Overwritten field by field in OnRecv_RankInfo, so this instance is reused rather than
    /// replaced.
    /// </summary>
    public static GuildStuffFight_PlayerRankData m_selfPlayerRankData = new GuildStuffFight_PlayerRankData();   //本帮会个人排行数据
    public static GuildStuffFight_GuildRankData m_selfGuildRankData = new GuildStuffFight_GuildRankData();   //本帮会排行数据
    /// <summary>
    /// -1 until a player rank packet arrives; after that it holds whatever selfRankIndex the server
    /// sent.
    /// </summary>
    public static int m_playerRankSelfPos = -1;                 // 奖杯个人排行位置
    public static int m_guildRankSelfPos =-1; //帮会排行榜自己的位置

    /// <summary>
    /// Holds the instance ID of the team list last received, so m_teamInfo belongs to that instance
    /// only.
    /// </summary>
    public static int m_curTeamInfoInstID = 0;                  // 当前组队副本信息ID
    public static List<GuildStuffFight_TeamInfo> m_teamInfo = new List<GuildStuffFight_TeamInfo>();        //该副本的队伍信息
    public static List<GuildStuffFight_LimitItem> m_limitGoodInfo = new List<GuildStuffFight_LimitItem>();    //限量道具
    /// <summary>
    /// Updated by OnRecv_SyncPoint and read by IsHaveStuff; a fresh instance starts with default
    /// counts.
    /// </summary>
    public static GuildStuffFight_StuffData m_selfStuffData = new GuildStuffFight_StuffData();//个人材料信息

    /// <summary>
    /// 是否显示活动提示
    /// </summary>
    public static bool IsShowActiveTip()
    {
        // Continues if either the big-world flag or the big-world connection flag is set; the tip
        // is suppressed only when both are false.
        if (!GameManager.IsInBigWorld && !GameManager.IsConnectBW)
            return false;

        if (!GameManager.PlayerDataPool.IsHaveGuild())
            return false;

        DateTime now = Utils.GetServerDateTime();

        //判断是否开始了
        if (!IsOpenDayOfWeek((int)(now.DayOfWeek)) || !GlobeVar._GameConfig.m_OpenGuildStuffFight)
            return false;

        // Builds an hhmm integer from the server time, e.g. 20:05 becomes "2005" and then 2005.
        // The config begin, end and notice times are compared in this same form. The D2 padding
        // keeps single-digit minutes from collapsing, e.g. 20:05 would otherwise read 205.
        string curhhmm = now.Hour.ToString("D2") + now.Minute.ToString("D2");
        int curTimeValue = -1;
        int.TryParse(curhhmm, out curTimeValue);
        // The tip shows both in the notice window before the start and in the active window
        // itself.
        if (IsActiveTime((int)(now.DayOfWeek), curTimeValue) || IsNoticeTime((int)(now.DayOfWeek), curTimeValue))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 是否获得资源
    /// </summary>
    /// <returns></returns>
    public static bool IsHaveStuff()
    {
        if (!GameManager.IsInBigWorld && !GameManager.IsConnectBW)
            return false;

        if (!GameManager.PlayerDataPool.IsHaveGuild())
            return false;

        DateTime now = Utils.GetServerDateTime();

        //判断是否开始了
        if (!IsOpenDayOfWeek((int)(now.DayOfWeek)) || !GlobeVar._GameConfig.m_OpenGuildStuffFight)
            return false;

        string curhhmm = now.Hour.ToString("D2") + now.Minute.ToString("D2");
        int curTimeValue = -1;
        int.TryParse(curhhmm, out curTimeValue);
        // Stuff only counts while the active window is open; outside it the stored counts are
        // ignored.
        if (!IsActiveTime((int)(now.DayOfWeek), curTimeValue))
        {
            return false;
        }

        // Any positive high, mid or low count is enough; all three at zero or below means there is
        // nothing to hand in.
        if (m_selfStuffData.m_stuffCountHigh > 0 || m_selfStuffData.m_stuffCountMid > 0 || m_selfStuffData.m_stuffCountLow > 0)
            return true;

        return false;
    }

    /// <summary>
    /// 是否是活动时间
    /// </summary>
    public static bool IsActiveTip()
    {
        if (!GameManager.IsInBigWorld && !GameManager.IsConnectBW)
            return false;

        if (!GameManager.PlayerDataPool.IsHaveGuild())
            return false;

        DateTime now = Utils.GetServerDateTime();

        //判断是否开始了
        if (!IsOpenDayOfWeek((int)(now.DayOfWeek)) || !GlobeVar._GameConfig.m_OpenGuildStuffFight)
            return false;

        string curhhmm = now.Hour.ToString("D2") + now.Minute.ToString("D2");
        int curTimeValue = -1;
        int.TryParse(curhhmm, out curTimeValue);
        // Same gates as IsShowActiveTip but without the notice window, so this is true only from
        // the begin time up to, but not including, the end time.
        if (IsActiveTime((int)(now.DayOfWeek), curTimeValue))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 是否是最终周
    /// </summary>
    public static bool IsFinalWeek()
    {
        // Casting DayOfWeek gives Sunday as 0 through Saturday as 6, so the config weekdays must
        // use that numbering.
        int curDayOfWeek = (int)Utils.GetServerDateTime().DayOfWeek;

        // Only the weekday is compared; the time of day and the open switch are not checked here.
        if (curDayOfWeek == GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekFinal)
            return true;

        return false;
    }

    /// <summary>
    /// Only the pre and final weekdays count as open days; on any other day every window check is
    /// false.
    /// </summary>
    private static bool IsOpenDayOfWeek(int curDayOfWeek)
    {
        return curDayOfWeek == GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekPre || curDayOfWeek == GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekFinal;
    }

    /// <summary>
    /// The notice window is half-open, from the notice time up to but not including the begin time,
    /// e.g. notice 1930 and begin 2000 cover 19:30 to 19:59.
    /// </summary>
    private static bool IsNoticeTime(int curDayOfWeek, int curhhmm)
    {
        if (curDayOfWeek == GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekPre)
            return curhhmm >= GlobeVar._GameConfig.m_GuildStuffFightNoticeTimePre && curhhmm < GlobeVar._GameConfig.m_GuildStuffFightBeginTimePre;

        if (curDayOfWeek == GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekFinal)
            return curhhmm >= GlobeVar._GameConfig.m_GuildStuffFightNoticeTimeFinal && curhhmm < GlobeVar._GameConfig.m_GuildStuffFightBeginTimeFinal;

        return false;
    }

    /// <summary>
    /// The active window runs from the begin time inclusive to the end time exclusive, so at
    /// exactly the end time this is false and IsEndTime takes over.
    /// </summary>
    private static bool IsActiveTime(int curDayOfWeek, int curhhmm)
    {
        if (curDayOfWeek == GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekPre)
            return curhhmm >= GlobeVar._GameConfig.m_GuildStuffFightBeginTimePre && curhhmm < GlobeVar._GameConfig.m_GuildStuffFightEndTimePre;

        if (curDayOfWeek == GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekFinal)
            return curhhmm >= GlobeVar._GameConfig.m_GuildStuffFightBeginTimeFinal && curhhmm < GlobeVar._GameConfig.m_GuildStuffFightEndTimeFinal;

        return false;
    }

    /// <summary>
    /// True for every minute from the end time until midnight on an open day; before the begin time
    /// it stays false.
    /// </summary>
    private static bool IsEndTime(int curDayOfWeek, int curhhmm)
    {
        if (curDayOfWeek == GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekPre)
            return curhhmm >= GlobeVar._GameConfig.m_GuildStuffFightEndTimePre;

        if (curDayOfWeek == GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekFinal)
            return curhhmm >= GlobeVar._GameConfig.m_GuildStuffFightEndTimeFinal;

        return false;
    }

    /// <summary>
    /// 获取当前活动状态
    /// </summary>
    public static GuildStuffFightState GetState()
    {
        // Unlike the tip checks, the guild check here comes after the weekday check, but every
        // failed check still yields NOTOPEN.
        if (!GameManager.IsInBigWorld && !GameManager.IsConnectBW)
            return GuildStuffFightState.NOTOPEN;

        DateTime now = Utils.GetServerDateTime();

        //判断是否开始了
        if (!IsOpenDayOfWeek((int)(now.DayOfWeek)) || !GlobeVar._GameConfig.m_OpenGuildStuffFight)
            return GuildStuffFightState.NOTOPEN;

        if (!GameManager.PlayerDataPool.IsHaveGuild())
            return GuildStuffFightState.NOTOPEN;   

        string curhhmm = now.Hour.ToString("D2") + now.Minute.ToString("D2");
        int curTimeValue = -1;
        int.TryParse(curhhmm, out curTimeValue);
        // Active is tested before end. The notice window and the time before it both fall through
        // to NOTOPEN, e.g. 19:45 with begin 2000 is NOTOPEN, and 22:10 with end 2200 is FINISH.
        if (IsActiveTime((int)(now.DayOfWeek), curTimeValue))
        {
            return GuildStuffFightState.ACTIVE;
        }

        if (IsEndTime((int)(now.DayOfWeek), curTimeValue))
        {
            return GuildStuffFightState.FINISH;
        }
                    
        return GuildStuffFightState.NOTOPEN;
    }

    /// <summary>
    /// 获取个人可兑换道具数量
    /// </summary>
    public static int GetCanChangeLimitItemCount(int itemID)
    {
        // Linear search where the first entry with a matching itemID wins; -1 means the item is
        // not in the limited list.
        for (int i = 0; i < m_limitGoodInfo.Count; i++)
		{
            if (m_limitGoodInfo[i].itemID == itemID)
                return m_limitGoodInfo[i].itemCount;
		}

        return -1;
    }

    //-----------------------------------网络部分-------------------------------------
    public static void OnRecv_GuildInfo(GC_GSF_RETINFO packet)
    {
        m_selfPoint = packet.selfPoint;                     //添加自己的积分
        m_guildPoint = packet.totalPoint;                   // 帮会积分
        // Cleared before refilling so the list mirrors exactly the instances in this packet.
        m_guildInstInfoArray.Clear();

        for (int i = 0; i < packet.guildInstInfo.Count; i++)
        {
            GuildStuffFight_GuildInstInfo data = new GuildStuffFight_GuildInstInfo();
            data.m_memberCount = packet.guildInstInfo[i].memberCount;
            data.m_stuffData.m_stuffCountHigh = packet.guildInstInfo[i].stuffCountHight;
            data.m_stuffData.m_stuffCountMid = packet.guildInstInfo[i].stuffCountMid;
            data.m_stuffData.m_stuffCountLow = packet.guildInstInfo[i].stuffCountLow;
            m_guildInstInfoArray.Add(data);
        }

        // Each UI is refreshed only if its controller instance exists at this moment; the data is
        // stored either way.
        if (null != UIControllerBase<GuildStuffFightController>.Instance())
        {
            UIControllerBase<GuildStuffFightController>.Instance().FreshGuildInstData();
        }

        if (null != UIControllerBase<GuildStuffFightBaseInfo>.Instance())
        {
            UIControllerBase<GuildStuffFightBaseInfo>.Instance().UpdateStuffData();
        }
    }

    public static void OnRecv_RankInfo(GC_GSF_RETRANK packet)
    {
        // rankType selects which of the two page sets is replaced. A packet of any other type
        // changes no state, but FreshRank is still called with its type.
        if (packet.rankType == (int)GuildStuffFightRankType.RANK_GUILD_TYPE)
        {
            m_guildRankCurPage = packet.curPage;
            m_guildRankTotalPage = packet.totalPage;
            m_guildRankPage.Clear();
            m_guildRankSelfPos = packet.selfRankIndex;

            for (int i = 0; i < packet.guildRankData.Count; i++)
            {
                GuildStuffFight_GuildRankData data = new GuildStuffFight_GuildRankData();
                data.m_guildGuid = packet.guildRankData[i].guildGuid;
                data.m_guildName = packet.guildRankData[i].guildname;
                data.m_point = packet.guildRankData[i].point;
                data.m_serverName = packet.guildRankData[i].serverName;

                m_guildRankPage.Add(data);
            }

            // The own-guild entry is copied into the existing m_selfGuildRankData object, so
            // references held elsewhere see the new values.
            m_selfGuildRankData.m_guildGuid = packet.selfGuildRankData.guildGuid;
            m_selfGuildRankData.m_guildName = packet.selfGuildRankData.guildname;
            m_selfGuildRankData.m_point = packet.selfGuildRankData.point;
            m_selfGuildRankData.m_serverName = packet.selfGuildRankData.serverName;
        }
        else if (packet.rankType == (int)GuildStuffFightRankType.RANK_PLAYER_TYPE)
        {
            m_playerRankCurPage = packet.curPage;
            m_playerRankTotalPage = packet.totalPage;
            m_playerRankPage.Clear();
            m_playerRankSelfPos = packet.selfRankIndex;

            for (int i = 0; i < packet.playerRankData.Count; i++)
            {
                GuildStuffFight_PlayerRankData data = new GuildStuffFight_PlayerRankData();
                data.m_playerGuid = packet.playerRankData[i].playerGuid;
                data.m_playerName = packet.playerRankData[i].playerName;
                data.m_point = packet.playerRankData[i].point;
                m_playerRankPage.Add(data);
            }

            m_selfPlayerRankData.m_playerGuid = packet.selfPlayerRankData.playerGuid;
            m_selfPlayerRankData.m_playerName = packet.selfPlayerRankData.playerName;
            m_selfPlayerRankData.m_point = packet.selfPlayerRankData.point;
        }

        if (null != UIControllerBase<GuildStuffFightController>.Instance())
        {
            UIControllerBase<GuildStuffFightController>.Instance().FreshRank(packet.rankType);
        }
    }

    public static void OnRecv_TeamInfo(GC_GSF_RETTEAMINFO packet)
    {
        // The team list is replaced wholesale and tagged with the instance it came from.
        m_curTeamInfoInstID = packet.instID;
        m_teamInfo.Clear();

        for (int i = 0; i < packet.teamInfo.Count; i++)
        {
            GuildStuffFight_TeamInfo data = new GuildStuffFight_TeamInfo();
            data.teamLeaderGuid = packet.teamInfo[i].teamMemberGuid;
            data.leaderName = packet.teamInfo[i].leaderName;
            data.leaderLevel = packet.teamInfo[i].leaderLevel;
            data.leaderCombatValue = packet.teamInfo[i].leaderCombatValue;
            data.memberCount = packet.teamInfo[i].memberCount;

            m_teamInfo.Add(data);
        }

        if (null != UIControllerBase<GuildStuffFightController>.Instance())
        {
            UIControllerBase<GuildStuffFightController>.Instance().FreshTeamInstData();
        }
    }

    public static void OnRecv_SyncPoint(GC_GSF_SYNCPOINT packet)
    {
        // Counts, remaining submit times and the personal total point are replaced with the
        // server's values, not added to.
        m_selfStuffData.m_stuffCountHigh = packet.m_stuffCountHigh;
        m_selfStuffData.m_stuffCountMid = packet.m_stuffCountMid;
        m_selfStuffData.m_stuffCountLow = packet.m_stuffCountLow;
        m_selfLimitSubmitTime = packet.m_leftSubmitTime; 
        m_teamLimitSubmitTime = packet.m_leftTeamSubmitTime;
        m_selfPoint = packet.m_selfTotalPoint;

        if (null != UIControllerBase<GuildStuffFightBaseInfo>.Instance())
        {
            UIControllerBase<GuildStuffFightBaseInfo>.Instance().UpdateStuffData();
        }


        // Besides the refresh, the base info window is opened when the state is ACTIVE and the
        // player is in LHJN_SCENE_ID, so a sync during the activity brings it up.
        if (GuildStuffFightState.ACTIVE == GuildStuffFightData.GetState() && GameManager.RunningScene == (int)SceneID.LHJN_SCENE_ID)
        {
            UIManager.ShowUI(UIInfo.GuildStuffFightBaseInfo);                  // 打开界面            
        }
    }

    public static void OnRecv_LimitGood(GC_GSF_GUILDAWARDITEMINFO packet)
    {
        // Replaced wholesale; GetCanChangeLimitItemCount reads this list, and the exchange window
        // refreshes its tips only if it exists.
        m_limitGoodInfo.Clear();
        for (int i = 0; i < packet.itemInfo.Count; i++)
        {
            GuildStuffFight_LimitItem tempItem = new GuildStuffFight_LimitItem();
            tempItem.itemID = packet.itemInfo[i].itemID;
            tempItem.itemCount = packet.itemInfo[i].itemCount;
            m_limitGoodInfo.Add(tempItem);
        }

        if (TokensExchangeWindow.Instance() != null)
        {
            TokensExchangeWindow.Instance().UpdateExchangeTips();
        }
    }

    public static void OnRecv_ActiveResult(GC_GSF_RETAWARDINFO packet)
    {
        // bForceShowUI opens the finish window through ShowFinishWindow; otherwise only an
        // existing controller refreshes its result.
        m_selfPoint = packet.selfPoint;
        m_guildPoint = packet.guildPoint;
        //战斗场打开
        if (packet.bForceShowUI)
            GuildStuffFightController.ShowFinishWindow();
        else if (null != UIControllerBase<GuildStuffFightController>.Instance())
        {
            UIControllerBase<GuildStuffFightController>.Instance().FreshResult();
        }
    }

    // 检测获得道具
    public static void OnCheckItem(Games.Item.Item item)
    {
        // Only the configured needed item triggers anything; every other item returns at once.
        if (item.DataID != GlobeVar._GameConfig.m_GuildStuffFightNeedItem) return;

        if (GuildStuffFightState.ACTIVE == GuildStuffFightData.GetState() && GameManager.RunningScene == (int)SceneID.LHJN_SCENE_ID)
        {        
            UIManager.ShowUI(UIInfo.GuildStuffFightBaseInfo);                  // 打开界面            
        }
    }

    public static void UpdateGuildStuffFightIcon(GameObject objIcon, GuildStuffFight_StuffData gsfData)
    {
        if (null == objIcon)
            return;

        // isActive stays false unless gsfData is present, the active window is open and the player
        // is in LHJN_SCENE_ID with a positive count.
        bool isActive = false;
        //战斗场资源需要实时更新
        if (gsfData == null)
        {
        }
        else if (GuildStuffFightData.IsActiveTip())
        {
            if (GameManager.RunningScene == (int)SceneID.LHJN_SCENE_ID)
            {
                isActive = gsfData.m_stuffCountHigh > 0 || gsfData.m_stuffCountMid > 0 || gsfData.m_stuffCountLow > 0;
            }
        }

        // Visibility is set before the null checks below, so a null gsfData still hides the icon.
        objIcon.SetActive(isActive);

        UISprite sprite = objIcon.GetComponent<UISprite>();
        if (null == sprite || null == gsfData)
            return;

        // The sprite shows the highest tier held, checked high, then mid, then low. Low is also
        // the fallback when all counts are zero, though the icon is then hidden.
        if (gsfData.m_stuffCountHigh > 0)
        {
            sprite.spriteName = "gaojiziyuan";
        }
        else if (gsfData.m_stuffCountMid > 0)
        {
            sprite.spriteName = "zhongjiziyuan";
        }
        else
        {
            sprite.spriteName = "dijiziyuan";
        }

    }
}
