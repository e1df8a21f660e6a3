/*
 * Runs the growth-fund panel and supplies its reward tables. The three constants define 27 levels,
 * 20 to 150 in steps of 5, matching the 27 growUp_ fields of the pay-activity data one for one.
 * Awake builds one ChengZhangItem row per level. OnEnable then refreshes the totals and calls
 * SetData on every row again. The static methods rebuild per-level dictionaries on each call for
 * the rows, and IsNeedClickToday works out the red-dot state from the same data.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtobufPacket;
using Games.GlobeDefine;

public class ChengZhangJiJin : UIControllerBase<ChengZhangJiJin> {
    /// <summary>
    /// Level n maps to array index (n - 20) / 5; for example, 35 maps to index 3.
    /// </summary>
    public const int PA_GROWUP_MINLEVEL = 20;
    public const int PA_GROWUP_MAXLEVEL = 150;
    public const int PA_GROWUP_SPACELEVEL = 5;

    public GameObject m_ChengZhangItem;
    public UILabel m_AllAccrual;
    public UILabel m_AlreadyAccrual;
    public UIGrid m_ItemGrid;
    public GameObject m_BuyBt;

    /// <summary>
    /// Keyed by plain level, whatever name the row object was given.
    /// </summary>
    Dictionary<int, GameObject> m_DicItem = new Dictionary<int, GameObject>();

    /// <summary>
    /// Static flag, so it lasts across panel instances; it stays true until the panel is enabled.
    /// </summary>
    public static bool bFirstLogin = false; 

    void Awake() 
    {
        // The instance must be registered before rows are built; rows are created only once per
        // panel object.
        SetInstance(this);
        InitThisUI();
    }

    void OnEnable()
    {
        UpdateThisUI();

        // Once the panel has been opened, an unbought fund no longer asks for a red dot.
        bFirstLogin = false;

        if (ChargeController.Instance() != null)
        {
            ChargeController.Instance().UpdateChengZhangJiJinRedDot();
        }
    }

    void InitThisUI()
    {
        if (m_DicItem == null)
        {
            m_DicItem = new Dictionary<int, GameObject>();
        }

        m_DicItem.Clear();

        // Without pay-activity data, no rows are made and later refreshes have nothing to update.
        if (GameManager.PlayerDataPool == null) return;
        if (GameManager.PlayerDataPool.mPayActData == null) return;

        m_BuyBt.SetActive(!GameManager.PlayerDataPool.mPayActData.growUp);

        for (int i = PA_GROWUP_MINLEVEL; i <= PA_GROWUP_MAXLEVEL; i += PA_GROWUP_SPACELEVEL)
        {
            int nUIItemIndex = 0;
            if (i <= GameManager.PlayerDataPool.mPayActData.growUpAlreadyLevel && GameManager.PlayerDataPool.mPayActData.growUpAlreadyLevel > 0)
            {
                // Claimed rows get 1000 added to their object name; for example, with
                // growUpAlreadyLevel 30, level 25 is named "1025" and level 35 is named "35".
                // Names are set only here, never on refresh.
                nUIItemIndex = i + 1000;
            }
            else
            {
                nUIItemIndex = i;
            }

            GameObject obj = AssetManager.InstantiateObjToParent(m_ChengZhangItem, m_ItemGrid.transform, nUIItemIndex.ToString());
            if (obj == null) continue;
            if (m_DicItem.ContainsKey(i))
            {
                m_DicItem[i] = obj;
            }
            else
                m_DicItem.Add(i, obj);

            ChengZhangItem controller = obj.GetComponent<ChengZhangItem>();
            if (controller != null)
            {
                controller.SetData(i);
            }
        }

        // Asks the grid to lay out the newly added rows.
        m_ItemGrid.repositionNow = true;
    }

    public void UpdateThisUI()
    {
        m_AllAccrual.text = CalcAllAccrual().ToString();
        m_AlreadyAccrual.text = CalcAlreadyAccrual().ToString();

        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.mPayActData != null)
        {
            m_BuyBt.SetActive(!GameManager.PlayerDataPool.mPayActData.growUp);
        }

        // Sends each row its level key again, so rows pick up new claim or purchase state without
        // being rebuilt.
        foreach (int key in m_DicItem.Keys)
        {
            if (!m_DicItem.ContainsKey(key)) continue;
            GameObject obj = m_DicItem[key];
            if (obj == null) continue;
            ChengZhangItem controller = obj.GetComponent<ChengZhangItem>();
            if (controller != null)
            {
                controller.SetData(key);
            }
        }
    }

    int CalcAllAccrual()
    {
        if (GameManager.PlayerDataPool == null) return 0;
        if (GameManager.PlayerDataPool.mPayActData == null) return 0;
        GC_SYNC_PAYACT_DATA data = GameManager.PlayerDataPool.mPayActData;
        if (data == null)
            return 0;
        // Total of all 27 base values, whatever has been claimed.
        return data.growUp_20 + data.growUp_25 + data.growUp_30 + data.growUp_35 +
               data.growUp_40 + data.growUp_45 + data.growUp_50 + data.growUp_55 +
               data.growUp_60 + data.growUp_65 + data.growUp_70 + data.growUp_75 +
               data.growUp_80 + data.growUp_85 + data.growUp_90 + data.growUp_95 +
               data.growUp_100 + data.growUp_105 + data.growUp_110 + data.growUp_115 +
               data.growUp_120 + data.growUp_125 + data.growUp_130 + data.growUp_135 +
               data.growUp_140 + data.growUp_145 + data.growUp_150;
    }

    int CalcAlreadyAccrual()
    {
        if (GameManager.PlayerDataPool == null) return 0;
        if (GameManager.PlayerDataPool.mPayActData == null) return 0;
        GC_SYNC_PAYACT_DATA data = GameManager.PlayerDataPool.mPayActData;
        if (data == null)
            return 0;

        int nValue = 0;
        int[] nArrayValues =
        {
            data.growUp_20, data.growUp_25, data.growUp_30, data.growUp_35,
            data.growUp_40, data.growUp_45, data.growUp_50, data.growUp_55,
            data.growUp_60, data.growUp_65, data.growUp_70, data.growUp_75,
            data.growUp_80, data.growUp_85, data.growUp_90, data.growUp_95,
            data.growUp_100, data.growUp_105, data.growUp_110, data.growUp_115,
            data.growUp_120, data.growUp_125, data.growUp_130, data.growUp_135,
            data.growUp_140, data.growUp_145, data.growUp_150,
        };
        for (int i = 0; i < nArrayValues.Length; i++)
        {
            int nLevel = PA_GROWUP_MINLEVEL + i * PA_GROWUP_SPACELEVEL;
            // Counts only levels already claimed. For example, growUpAlreadyLevel 30 sums
            // growUp_20, growUp_25 and growUp_30; 0 gives 0.
            if (nLevel <= data.growUpAlreadyLevel && data.growUpAlreadyLevel > 0)
            {
                nValue += nArrayValues[i];
            }
        }
        return nValue;
    }

    public void OnClickGouMai()
    {
        ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.Charge);
    }

    /// <summary>
    ///给成长基金的Item里使用
    /// </summary>
    public static Dictionary<int, int> GetGrowUpValues()
    {
        // A fresh dictionary is made each call with all 27 levels set to 0, so lookups on those
        // levels succeed even without data.
        Dictionary<int, int> aDictionary = new Dictionary<int, int>();
        aDictionary.Clear();
        for (int i = PA_GROWUP_MINLEVEL; i <= PA_GROWUP_MAXLEVEL; i += PA_GROWUP_SPACELEVEL)
        {
            aDictionary.Add(i, 0);
        }

        if (GameManager.PlayerDataPool == null) return aDictionary;
        if (GameManager.PlayerDataPool.mPayActData != null)
        {
            GC_SYNC_PAYACT_DATA data = GameManager.PlayerDataPool.mPayActData;
            if (data == null)
                return aDictionary;
            int[] nArrayValues =
            {
                data.growUp_20, data.growUp_25, data.growUp_30, data.growUp_35,
                data.growUp_40, data.growUp_45, data.growUp_50, data.growUp_55,
                data.growUp_60, data.growUp_65, data.growUp_70, data.growUp_75,
                data.growUp_80, data.growUp_85, data.growUp_90, data.growUp_95,
                data.growUp_100, data.growUp_105, data.growUp_110, data.growUp_115,
                data.growUp_120, data.growUp_125, data.growUp_130, data.growUp_135,
                data.growUp_140, data.growUp_145, data.growUp_150,
            };
            for (int i = 0; i < nArrayValues.Length; i++)
            {
                // Index i maps to level 20 + 5i, so i = 26 gives 150.
                int nLevel = PA_GROWUP_MINLEVEL + i * PA_GROWUP_SPACELEVEL;
                if (aDictionary.ContainsKey(nLevel))
                {
                    aDictionary[nLevel] = nArrayValues[i];
                }
            }
        }

        return aDictionary;
    }

    /// <summary>
    ///给首充赠全部分的成长基金的Item里使用
    /// </summary>
    public static Dictionary<int, int> GetGrowUpValuesA()
    {
        // Same layout as GetGrowUpValues, but filled from the _A fields.
        Dictionary<int, int> aDictionary = new Dictionary<int, int>();
        aDictionary.Clear();
        for (int i = PA_GROWUP_MINLEVEL; i <= PA_GROWUP_MAXLEVEL; i += PA_GROWUP_SPACELEVEL)
        {
            aDictionary.Add(i, 0);
        }

        if (GameManager.PlayerDataPool == null) return aDictionary;
        if (GameManager.PlayerDataPool.mPayActData != null)
        {
            GC_SYNC_PAYACT_DATA data = GameManager.PlayerDataPool.mPayActData;
            if (data == null)
                return aDictionary;
            int[] nArrayValues =
            {
                data.growUp_20_A,   data.growUp_25_A,   data.growUp_30_A,   data.growUp_35_A,
                data.growUp_40_A,   data.growUp_45_A,   data.growUp_50_A,   data.growUp_55_A,
                data.growUp_60_A,   data.growUp_65_A,   data.growUp_70_A,   data.growUp_75_A,
                data.growUp_80_A,   data.growUp_85_A,   data.growUp_90_A,   data.growUp_95_A,
                data.growUp_100_A,  data.growUp_105_A,  data.growUp_110_A,  data.growUp_115_A,
                data.growUp_120_A,  data.growUp_125_A,  data.growUp_130_A,  data.growUp_135_A,
                data.growUp_140_A,  data.growUp_145_A,  data.growUp_150_A
            };
            for (int i = 0; i < nArrayValues.Length; i++)
            {
                int nLevel = PA_GROWUP_MINLEVEL + i * PA_GROWUP_SPACELEVEL;
                if (aDictionary.ContainsKey(nLevel))
                {
                    aDictionary[nLevel] = nArrayValues[i];
                }
            }
        }

        return aDictionary;
    }

    /// <summary>
    ///是不是显示显示提示按钮
    /// </summary>
    /// 此方法给付费菜单中付费里程碑等级红钮使用
    public static bool IsNeedClickToday()
    {
        // Returns false when the feature is off or the data is missing.
        if (!GlobeVar._GameConfig.m_bOpenPAGrowUp) return false;
        if (GameManager.PlayerDataPool == null) return false;
        if (GameManager.PlayerDataPool.mPayActData == null) return false;
        // If the fund isn't bought, the dot shows only until the panel is first opened.
        if (!GameManager.PlayerDataPool.mPayActData.growUp)
        {
            if (bFirstLogin)
                return true;
            return false;
        }
        if (ObjManager.MainPlayer == null) return false;
        // Players below level 20 get no dot after purchase.
        if (GameManager.PlayerDataPool.mPayActData.growUp && ObjManager.MainPlayer.Level >= PA_GROWUP_MINLEVEL)
        {
            // Bought but nothing claimed yet gives a dot from level 20.
            if (GameManager.PlayerDataPool.mPayActData.growUpAlreadyLevel == 0) return true;
            // A dot shows once the player reaches the next step. For example, with
            // growUpAlreadyLevel 40, level 44 gives false and 45 gives true; once 150 is claimed,
            // it never shows.
            if (ObjManager.MainPlayer.Level >= (GameManager.PlayerDataPool.mPayActData.growUpAlreadyLevel + PA_GROWUP_SPACELEVEL) &&
                GameManager.PlayerDataPool.mPayActData.growUpAlreadyLevel > 0 &&
                GameManager.PlayerDataPool.mPayActData.growUpAlreadyLevel < PA_GROWUP_MAXLEVEL)
            {
                return true;
            }
        }

        return false;
    }
}
