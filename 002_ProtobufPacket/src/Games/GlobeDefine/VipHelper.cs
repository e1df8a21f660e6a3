/*
 * Turns rows of the VIP level table into costs, names, icons and per-player perks. Each method
 * fetches a row with TableManager.GetVipLevelByID(level, 0) and returns one of its fields. The
 * cost, name and icon helpers take an explicit level. The Vip_ methods and GetMaxPreviewLevel read
 * the current player's level from GameManager.PlayerDataPool on every call. A missing row gives 0,
 * false or an empty string, never null, so callers cannot tell a missing row from a stored zero.
 */
using Games.Table;

namespace Games.GlobeDefine
{
    class VipHelper
    {
        /// <summary>
        /// Sums VipCost for each level from 0 up to and including vipLevel, skipping levels with no
        /// row. For example, vipLevel 2 adds the costs of levels 0, 1 and 2. A negative level runs
        /// no loop and returns 0.
        /// </summary>
        public static long GetTotalVipCost(int vipLevel)
        {
            // Kept as long so that adding many int costs does not overflow int.
            long cost = 0;
            for (int i = 0; i <= vipLevel; i++)
            {
                Tab_VipLevel vipData = TableManager.GetVipLevelByID(i, 0);
                if (null != vipData)
                {
                    cost += vipData.VipCost;
                }
            }
            return cost;
        }

        /// <summary>
        /// The cost of one level only, unlike the running total in GetTotalVipCost.
        /// </summary>
        public static int GetLevelVipCost(int vipLevel)
        {
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(vipLevel, 0);
            if (null != vipData)
            {
                return vipData.VipCost;
            }
            return 0;
        }

        /// <summary>
        /// Returns an empty string, not null, when the row is missing, so the result can go
        /// straight into text.
        /// </summary>
        public static string GetVipName(int vipLevel)
        {
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(vipLevel, 0);
            if (null != vipData)
            {
                return vipData.VipName;
            }
            return string.Empty;
        }

        public static string GetIconString(int vipLevel, bool showV0 = false)
        {
            // Level 0 returns empty without a table read unless showV0 is set. For example, (0,
            // false) gives empty, (0, true) gives the icon of row 0, and (3, false) reads row 3.
            if (vipLevel == 0 && !showV0)
            {
                return string.Empty;
            }

            Tab_VipLevel vipData = TableManager.GetVipLevelByID(vipLevel, 0);
            if (null != vipData)
            {
                return vipData.Icon;
            }
            return string.Empty;
        }

        /// <summary>
        /// VIP专享-使用传送符自动飞行
        /// </summary>
        public static bool Vip_IsAutoFly()
        {
            // The level is read fresh on each call, so the result follows level changes without
            // any cache.
            int playerLvel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLvel, 0);
            if (null != vipData)
            {
                // Only the stored value 1 counts as enabled; 0, 2 or any other value gives false.
                // Every Vip_Is method here follows the same rule.
                return vipData.IsAutoFly == 1;
            }
            return false;
        }

        /// <summary>
        /// VIP专享-每月可以额外补签的次数
        /// </summary>
        public static int Vip_AddSupplementSign()
        {
            int playerLvel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLvel, 0);
            if (null != vipData)
            {
                // Returns the row's count as stored for the current level, not a sum across
                // levels.
                return vipData.AddSignIn;
            }
            return 0;
        }

        /// <summary>
        /// VIP专享-每日可以额外获得免费聊天时间
        /// </summary>
        public static int Vip_AddFreeChatTime()
        {
            int playerLvel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLvel, 0);
            if (null != vipData)
            {
                return vipData.AddFreeChat;
            }
            return 0;
        }

        /// <summary>
        /// VIP专享-随身仓库或远程仓库开启
        /// </summary>
        public static bool Vip_IsOpenRemoteStorage()
        {
            int playerLvel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLvel, 0);
            if (null != vipData)
            {
                return vipData.IsRemoteStorage == 1;
            }
            return false;
        }

        /// <summary>
        /// VIP专享-额外购买礼金次数
        /// </summary>
        public static int Vip_AddBuyCoinTimes()
        {
            int playerLvel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLvel, 0);
            if (null != vipData)
            {
                return vipData.AddBuyCoin;
            }
            return 0;
        }

        /// <summary>
        /// VIP专享-充值金额双倍活动参与次数
        /// </summary>
        public static int Vip_AddChargeDouble()
        {
            int playerLvel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLvel, 0);
            if (null != vipData)
            {
                return vipData.AddChargeDouble;
            }
            return 0;
        }

        /// <summary>
        /// VIP专享-精力购买参与次数
        /// </summary>
        public static int Vip_AddBuyTili()
        {
            return 0;
        }

        /// <summary>
        /// VIP专享-自动放妖
        /// </summary>
        public static bool Vip_IsAutoRefine()
        {
            int playerLvel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLvel, 0);
            if (null != vipData)
            {
                return vipData.IsAutoRefine == 1;
            }
            return false;
        }

        /// <summary>
        /// VIP专享-伏妖萝卜 自动灌溉
        /// </summary>
        public static bool Vip_IsAutoPurfusion()
        {
            int playerLvel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLvel, 0);
            if (null != vipData)
            {
                return vipData.IsAutoPurfusion == 1;
            }
            return false;
        }

        /// <summary>
        /// VIP专享 VIP商店开启
        /// </summary>
        /// <returns></returns>
        public static bool Vip_IsOpenVipShop()
        {
            int playerLvel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLvel, 0);
            if (null != vipData)
            {
                return vipData.IsOpenVIPShop == 1;
            }
            return false;
        }

        /// <summary>
        /// VIP专享 挑战排行榜前三开启
        /// </summary>
        /// <returns></returns>
        public static bool Vip_IsChallengeRankTop()
        {
            int playerLevel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLevel, 0);
            if (null != vipData)
            {
                return vipData.IsChallengeRankTop == 1;
            }
            return false;
        }

        /// <summary>
        /// Same lookup pattern as the methods above. Returns 0 when the player's level has no row.
        /// </summary>
        public static int Vip_AddGuildHongbaoLimit()
        {
            int playerLevel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLevel, 0);
            if (null != vipData)
            {
                return vipData.AddGuildHongbao;
            }
            return 0;
        }

        //获得最高可查询等级
        public static int GetMaxPreviewLevel()
        {
            // Uses the player's own level, not a passed one, so the limit changes as the player's
            // VIP level changes.
            int playerLvel = GameManager.PlayerDataPool.GetVipLevel();
            Tab_VipLevel vipData = TableManager.GetVipLevelByID(playerLvel, 0);
            if (null != vipData)
            {
                return vipData.MaxViewLevel;
            }
            return 0;
        }
    }
}
