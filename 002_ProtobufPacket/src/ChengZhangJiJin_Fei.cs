/*
 * Drives the growth fund panel: it builds one row per fund level from the player's synced
 * pay-activity data and keeps the accrual totals and buy button current. Awake runs InitThisUI
 * once to create the row objects and record them by level, then OnEnable calls UpdateThisUI to
 * refresh the totals and re-feed each stored row. Each computation zips samsaraGrowUp_Levels with
 * samsaraGrowUp_YBs by index and treats a level as claimed when it is at most
 * samsaraGrowUp_AlreadyLevel. The static helpers let other screens read per-level rewards and
 * decide whether to show a red dot without an open panel.
 */
using UnityEngine;
using System.Collections.Generic;
using Games;
using ProtobufPacket;


//脚本作用:成长基金界面
public class ChengZhangJiJin_Fei : UIControllerBase<ChengZhangJiJin_Fei>
{
    /// <summary>
    /// Reward of one fund level: the YB amount plus one item id and count, all taken from the same
    /// index of the parallel packet lists.
    /// </summary>
    public struct ItemInfo
    {
        public int m_iYuanBaoNum;
        public int m_iItemID;
        public int m_iItemNum;

        public ItemInfo(int iYuanBaoNum, int iItemID, int iItemNum)
        {
            m_iYuanBaoNum = iYuanBaoNum;
            m_iItemID = iItemID;
            m_iItemNum = iItemNum;
        }
    }

    public GameObject m_ChengZhangItem;

    public UILabel m_AllAccrual;

    public UILabel m_AlreadyAccrual;

    public UIGrid m_ItemGrid;

    public GameObject m_BuyBt;

    /// <summary>
    /// Row objects keyed by fund level; UpdateThisUI only refreshes rows recorded here, so rows are
    /// never created after InitThisUI.
    /// </summary>
    private Dictionary<int, GameObject> m_DicItem = new Dictionary<int, GameObject>();

    /// <summary>
    /// Lowest player level at which a purchased fund is checked for a red dot, and the next
    /// claimable level reported when nothing has been claimed yet.
    /// </summary>
    public const int PA_SAMSARAGROWUP_MINLEVEL = 151;

    /// <summary>
    /// Returned by CalcNextCanGetLevel when nothing further can be claimed; IsNeedClickToday also
    /// stops reporting once AlreadyLevel reaches it.
    /// </summary>
    public const int PA_SAMSARAGROWUP_MAXLEVEL = 251;

    private void Awake()
    {
        SetInstance(this);

        InitThisUI();
    }

    /// <summary>
    /// Clearing bFirstLogin here means the unpurchased case of IsNeedClickToday stops returning
    /// true once the panel has been shown.
    /// </summary>
    private void OnEnable()
    {
        this.UpdateThisUI();
        bFirstLogin = false;

        if (ChargeController.Instance() != null)
        {
            ChargeController.Instance().UpdateChengZhangJiJin_FeiRedDot();
        }
    }

    /// <summary>
    /// If the pay-activity data is null this returns before creating any rows, and UpdateThisUI
    /// then has nothing to refresh.
    /// </summary>
    private void InitThisUI()
    {
        if (this.m_DicItem == null)
        {
            this.m_DicItem = new Dictionary<int, GameObject>();
        }
        this.m_DicItem.Clear();

        if (GameManager.PlayerDataPool != null)
        {
            if(GameManager.PlayerDataPool.mPayActData == null)
            {
                return;
            }
            this.m_BuyBt.SetActive(!GameManager.PlayerDataPool.mPayActData.samsaraGrowUp);

            ProtobufPacket.GC_SYNC_PAYACT_DATA info = GameManager.PlayerDataPool.mPayActData;

            // Only indices present in both lists are used, so extra entries in the longer list are
            // ignored.
            int iMinCount = Mathf.Min(info.samsaraGrowUp_Levels.Count, info.samsaraGrowUp_YBs.Count);

            for (int i = 0; i < iMinCount; ++i)
            {
                int iLevel = info.samsaraGrowUp_Levels[i];

                int iNum = 0;
                // Claimed rows get 1000 added to the level in their object name only; the
                // dictionary key and SetData still use the real level.
                if (iLevel <= info.samsaraGrowUp_AlreadyLevel && info.samsaraGrowUp_AlreadyLevel > 0)
                {
                    iNum = iLevel + 1000;   //如果已领取，则添回去，排序放在最底部
                }
                else
                {
                    iNum = iLevel;
                }
                GameObject Instance = AssetManager.InstantiateObjToParent(m_ChengZhangItem, this.m_ItemGrid.transform, iNum.ToString());

                if (Instance == null)
                {
                    continue;
                }

                // A repeated level overwrites the earlier entry, so the earlier row object stays
                // under the grid but is no longer refreshed.
                if (this.m_DicItem.ContainsKey(iLevel))
                {
                    this.m_DicItem[iLevel] = Instance;
                }
                else
                {
                    this.m_DicItem.Add(iLevel, Instance);
                }
                
                ChengZhangItem_Fei pScriptItem = Instance.GetComponent<ChengZhangItem_Fei>();

                if (pScriptItem != null)
                {
                    pScriptItem.SetData(iLevel);
                }
            }
            // Asks the grid to lay out the newly added children.
            this.m_ItemGrid.repositionNow = true;
        }
    }

    public void UpdateThisUI()
    {
        m_AllAccrual.text = this.CalcAllAccrual().ToString();

        m_AlreadyAccrual.text = this.CalcAlreadyAccrual().ToString();

        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.mPayActData != null)
        {
            this.m_BuyBt.SetActive(!GameManager.PlayerDataPool.mPayActData.samsaraGrowUp);
        }
        
        // The ContainsKey check always passes because the keys come from the same dictionary.
        foreach(int iLevel in this.m_DicItem.Keys )
        {
            if (!this.m_DicItem.ContainsKey(iLevel))
            {
                continue;
            }

            GameObject pItem = this.m_DicItem[iLevel];

            if (pItem == null)
            {
                continue;
            }

            ChengZhangItem_Fei pScriptItem = pItem.GetComponent<ChengZhangItem_Fei>();

            if (pScriptItem != null)
            {
                pScriptItem.SetData(iLevel);
            }
        }
    }

    /// <summary>
    /// Sums every YB entry, including any without a matching level. Example: YBs [100, 200, 300]
    /// gives 600.
    /// </summary>
    private int CalcAllAccrual()
    {
        if (GameManager.PlayerDataPool == null)
        {
            return 0;
        }

        if (GameManager.PlayerDataPool.mPayActData == null)
        {
            return 0;
        }
        ProtobufPacket.GC_SYNC_PAYACT_DATA info = GameManager.PlayerDataPool.mPayActData;
        if (info == null)
        {
            return 0;
        }
        int iAllNum = 0;

        for (int i = 0; i < info.samsaraGrowUp_YBs.Count; ++i)
        {
            iAllNum += info.samsaraGrowUp_YBs[i];
        }

        return iAllNum;
    }

    /// <summary>
    /// Sums YBs for claimed levels only. Example: levels [151, 171, 191], YBs [100, 200, 300],
    /// AlreadyLevel 171 gives 100 + 200 = 300; AlreadyLevel 0 gives 0.
    /// </summary>
    private int CalcAlreadyAccrual()
    {
        if (GameManager.PlayerDataPool == null)
        {
            return 0;
        }

        if (GameManager.PlayerDataPool.mPayActData == null)
        {
            return 0;
        }
        ProtobufPacket.GC_SYNC_PAYACT_DATA info = GameManager.PlayerDataPool.mPayActData;
        if (info == null)
        {
            return 0;
        }

        int iAlreadyNum = 0;

        int iMinCount = Mathf.Min(info.samsaraGrowUp_Levels.Count, info.samsaraGrowUp_YBs.Count);
        for (int i = 0; i < iMinCount; ++i)
        {
            int iLevel = info.samsaraGrowUp_Levels[i];

            if (iLevel <= info.samsaraGrowUp_AlreadyLevel && info.samsaraGrowUp_AlreadyLevel > 0)
            {
                iAlreadyNum += info.samsaraGrowUp_YBs[i];
            }
        }
        return iAlreadyNum;
    }

    public void OnClickGouMai()
    {
        ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.Charge);
    }

    /// <summary>
    /// Returns a new map from level to reward, which is empty if the player data or pay-activity
    /// data is null; on a duplicate level the last index wins.
    /// </summary>
    public static Dictionary<int, ItemInfo> GetGrowUpValues()
    {
        Dictionary<int, ItemInfo> dicInfo = new Dictionary<int, ItemInfo>();
        dicInfo.Clear();

        if (GameManager.PlayerDataPool == null)
        {
            return dicInfo;
        }

        if (GameManager.PlayerDataPool.mPayActData == null)
        {
            return dicInfo;
        }
        ProtobufPacket.GC_SYNC_PAYACT_DATA info = GameManager.PlayerDataPool.mPayActData;

        int iMinCount = Mathf.Min(info.samsaraGrowUp_Levels.Count, info.samsaraGrowUp_YBs.Count);

        for (int i = 0; i < iMinCount; ++i)
        {
            int iLevel = info.samsaraGrowUp_Levels[i];

            if (!dicInfo.ContainsKey(iLevel))
            {
                dicInfo.Add(iLevel, new ItemInfo(info.samsaraGrowUp_YBs[i],
                    info.samsaraGrowUp_ItemID[i], info.samsaraGrowUp_ItemCount[i]));
            }
            else
            {
                ItemInfo pItem;
                pItem.m_iYuanBaoNum = info.samsaraGrowUp_YBs[i];
                pItem.m_iItemID = info.samsaraGrowUp_ItemID[i];
                pItem.m_iItemNum = info.samsaraGrowUp_ItemCount[i];
                dicInfo[iLevel] = pItem;
            }
        }

        return dicInfo;
    }

    public static bool bFirstLogin = false;

    /// <summary>
    /// The config switches and the level-145 gate run first, but a null MainPlayer passes that
    /// gate. Before purchase the result is just bFirstLogin. After purchase it is true only when
    /// the player is at least level 151 and either nothing is claimed yet or the next claimable
    /// level has been reached while AlreadyLevel is still below 251.
    /// </summary>
    public static bool IsNeedClickToday()
    {
        if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenPASamsaraGrowUp)
        {
            return false;
        }
        if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenPASamsaraGrowUp_Show)
        {
            return false;
        }

        // 添加触发条件：只有145级才可触发
        if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < 145)
        {
            return false;
        }

        if (GameManager.PlayerDataPool == null)
        {
            return false;
        }

        if (GameManager.PlayerDataPool.mPayActData == null)
        {
            return false;
        }

        if (!GameManager.PlayerDataPool.mPayActData.samsaraGrowUp)
        {
            if(bFirstLogin)
            {
                return true;
            }

            return false;
        }

        //每日检测
        if (ObjManager.MainPlayer == null)
        {
            return false;
        }

        // 150之前的不出现红点

        if (GameManager.PlayerDataPool.mPayActData.samsaraGrowUp && ObjManager.MainPlayer.Level >= PA_SAMSARAGROWUP_MINLEVEL)
        {
            // Nothing claimed yet, so the first fund level is already due because the player is at
            // least 151.
            if (GameManager.PlayerDataPool.mPayActData.samsaraGrowUp_AlreadyLevel == 0)
            {
                return true;
            }
            if (ObjManager.MainPlayer.Level >= CalcNextCanGetLevel()
                && GameManager.PlayerDataPool.mPayActData.samsaraGrowUp_AlreadyLevel > 0
                && GameManager.PlayerDataPool.mPayActData.samsaraGrowUp_AlreadyLevel < PA_SAMSARAGROWUP_MAXLEVEL
                )
            {
                return true;
            }
        }

       
        return false;
    }

    /// <summary>
    /// Returns the smallest listed level above AlreadyLevel, or 251 when there is no player, no
    /// data or no purchase. Example: levels [151, 171, 191] with AlreadyLevel 171 returns 191, with
    /// AlreadyLevel 191 returns 251, and with AlreadyLevel 0 returns 151 without scanning.
    /// </summary>
    public static int CalcNextCanGetLevel()
    {
        if (ObjManager.MainPlayer == null)
        {
            return PA_SAMSARAGROWUP_MAXLEVEL;
        }

        if (GameManager.PlayerDataPool == null)
        {
            return PA_SAMSARAGROWUP_MAXLEVEL;
        }

        if (GameManager.PlayerDataPool.mPayActData == null)
        {
            return PA_SAMSARAGROWUP_MAXLEVEL;
        }

        if (!GameManager.PlayerDataPool.mPayActData.samsaraGrowUp)
        {
            return PA_SAMSARAGROWUP_MAXLEVEL;
        }

        if (GameManager.PlayerDataPool.mPayActData.samsaraGrowUp_AlreadyLevel == 0)
        {
            return PA_SAMSARAGROWUP_MINLEVEL;
        }

        int iAlreadyLevel = GameManager.PlayerDataPool.mPayActData.samsaraGrowUp_AlreadyLevel;

        int iNextCan = PA_SAMSARAGROWUP_MAXLEVEL;

        for (int i = 0; i < GameManager.PlayerDataPool.mPayActData.samsaraGrowUp_Levels.Count; ++i)
        {
            int iLevel = GameManager.PlayerDataPool.mPayActData.samsaraGrowUp_Levels[i];

            // Using <= lets a listed level of exactly 251 still be chosen.
            if (iLevel > iAlreadyLevel && iLevel <= iNextCan)
            {
                iNextCan = iLevel;
            }
        }

        return iNextCan;
    }

}
