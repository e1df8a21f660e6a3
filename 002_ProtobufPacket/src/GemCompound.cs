/*
 * Drives a gem compounding panel. It fills a grid with the backpack items returned by
 * ItemTool.ItemFilter(itemPack, 2, 3), keeps one of them as the material, and shows the next-level
 * gem it turns into. It then counts how many compounds the backpack allows before asking the
 * player to confirm the silver cost. Awake publishes the component as a static instance that
 * GemItem rows call back into, and OnDestroy clears it. While the panel is enabled, every backpack
 * change rebuilds the grid, and the selection is restored from GemLogic's current gem so it
 * survives the rebuild.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Games.Table;

public class GemCompound : MonoBehaviour
{
    /// <summary>
    /// Row prefab cloned once per valid gem; each clone is initialised in COMPOUND mode so its
    /// clicks come back to OnClickGemItem here.
    /// </summary>
    public GemItem m_GemItem;
    public UIGrid m_GemItemGrid;

    public KnapsackItem m_MaterialGem;
    public UILabel m_MaterialGemName;
    public UILabel m_MaterialGemAttr;

    public KnapsackItem m_ProductGem;
    public UILabel m_ProductGemName;
    public UILabel m_ProductGemAttr;

    /// <summary>
    /// Read by OnClickMixBind; OnEnable sets it back to false each time the panel opens.
    /// </summary>
    public UIToggle m_MixBindToggle;

    //ui
    private List<GemItem> m_GemItemObjects = new List<GemItem>();

    //data
    private Item m_CurSelectGemItem;                //当前选中的包裹中的宝石
    /// <summary>
    /// When true, CalcCanCompoundTimes counts bound and unbound stacks together; when false, only
    /// stacks with the same bind state as the selected one. It is assigned only in OnClickMixBind.
    /// </summary>
    private bool m_MixBind;                         //是否混绑

    //instance
    private static GemCompound m_Instance = null;
    /// <summary>
    /// Returns null before Awake and after OnDestroy, so callers such as GemItem check it first.
    /// </summary>
    public static GemCompound Instance()
    {
        return m_Instance;
    }
    void Awake()
    {
        m_Instance = this;
    }

    void OnEnable()
    {
        UpdateGemItem();
        UpdateCompoundItem();
        m_MixBindToggle.value = false;
        // Subscribed after the first refresh and removed in OnDisable, so a hidden panel does not
        // rebuild its grid.
        PlayerData.delegateBackPackItemChanged += UpdateGemItem;
    }

    void OnDisable()
    {
        PlayerData.delegateBackPackItemChanged -= UpdateGemItem;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// Destroys and recreates the row objects instead of reusing them, so m_GemItemObjects is
    /// cleared together with the grid and holds only the new rows.
    /// </summary>
    public void UpdateGemItem()
    {
        Utils.CleanGrid(m_GemItemGrid.gameObject);
        m_GemItemObjects.Clear();
        ItemPack itemPack = GameManager.PlayerDataPool.BackPack;
        List<Item> gemList = ItemTool.ItemFilter(itemPack, 2, 3);

        for (int i = 0; i < gemList.Count; i++)
        {
            Item item = gemList[i];
            if (item != null && item.IsValid())
            {
                // Names are the index in the filtered list plus 1000, e.g. the third entry is
                // named 1002; skipped invalid entries leave gaps in the numbering.
                GameObject obj = AssetManager.InstantiateObjToParent(m_GemItem.gameObject, m_GemItemGrid.gameObject.transform, (i + 1000).ToString());
                if (obj != null)
                {
                    GemItem gemItem = obj.GetComponent<GemItem>();
                    if (gemItem != null)
                    {
                        gemItem.InitInfo(item, GemItem.TYPE.COMPOUND);
                        m_GemItemObjects.Add(gemItem);
                    }
                }
            }
        }

        m_GemItemGrid.Reposition();

        // GemLogic's selected gem takes priority, even if it has no row here; otherwise the first
        // row is picked. With no GemLogic instance, or with no valid selection and no rows, the
        // previous m_CurSelectGemItem is kept.
        if (GemLogic.Instance() != null)
        {
            Item gemItem = GemLogic.Instance().m_CurSelectGemItem;
            if (gemItem != null && gemItem.IsValid())
            {
                OnClickGemItem(gemItem);
            }
            else if (m_GemItemObjects.Count > 0)
            {
                OnClickGemItem(m_GemItemObjects[0].m_Item);
            }
        }
    }

    /// <summary>
    /// The material side shows the selected item; the product side shows a freshly built Item
    /// holding only the next-level DataID, used just for display.
    /// </summary>
    public void UpdateCompoundItem()
    {
        if (m_CurSelectGemItem != null)
        {
            m_MaterialGem.Init_Item(m_CurSelectGemItem, KnapsackItem.ClickOpenInfoTips);
            m_MaterialGemName.text = m_CurSelectGemItem.GetName();
            m_MaterialGemAttr.text = GemData.GetGemAttrString(m_CurSelectGemItem.DataID);

            int materialLevel = GemData.GetGemLevel(m_CurSelectGemItem.DataID);
            // Levels from 0 up to one below m_nMaxGemLevel get a product; a gem at the max level,
            // or with a negative level, shows an empty product slot.
            if (materialLevel >=0 && materialLevel < GlobeVar._GameConfig.m_nMaxGemLevel)
            {
                int productId = GemData.GetNextLevelGemId(m_CurSelectGemItem.DataID);
                //build item
                Item productItem = new Item();
                productItem.DataID = productId;
                m_ProductGem.Init_Item(productItem, KnapsackItem.ClickOpenInfoTips);
                m_ProductGemName.text = productItem.GetName();
                m_ProductGemAttr.text = GemData.GetGemAttrString(productId);
            }
            else
            {
                m_ProductGem.Init_Empty();
                m_ProductGemName.text = string.Empty;
                m_ProductGemAttr.text = string.Empty;
            }
        }
        else
        {
            m_MaterialGem.Init_Empty();
            m_MaterialGemName.text = string.Empty;
            m_MaterialGemAttr.text = string.Empty;
            m_ProductGem.Init_Empty();
            m_ProductGemName.text = string.Empty;
            m_ProductGemAttr.text = string.Empty;
        }
    }

    /// <summary>
    /// A null item keeps the current selection but still refreshes the material and product slots.
    /// Rows are matched by Guid, so only the row holding the same item is highlighted.
    /// </summary>
    public void OnClickGemItem(Item item)
    {
        if (item != null)
        {
            m_CurSelectGemItem = item;

            //select sprite
            for (int i = 0; i < m_GemItemObjects.Count; i++)
            {
                GemItem gemItem = m_GemItemObjects[i];
                if (gemItem != null)
                {
                    if (gemItem.m_Item.Guid == item.Guid)
                    {
                        gemItem.SetSelect(true);
                    }
                    else
                    {
                        gemItem.SetSelect(false);
                    }
                }
            }
        }
        UpdateCompoundItem();
    }

    //最多能合成多少
    public int CalcCanCompoundTimes()
    {
        if (m_CurSelectGemItem == null) return 0;

        // Counts full compounds from the selected stack alone, then allows at most one more if the
        // other matching stacks can top up its remainder. Example: 3 needed per compound, selected
        // stack 7, matching pool 9: 7/3 = 2 with 1 left, the rest of the pool is 9-7 = 2, which
        // covers the 2 missing, so the result is 3.
        int compoundNum = GemData.GetNeedNumByMaterialId(m_CurSelectGemItem.DataID);
        // A table value of 0 means the gem has no compound rule; returning here also avoids
        // dividing by zero below.
        if (compoundNum == 0)
        {
            return 0;
        }

        int canCompoundNum = 0;
        int materialNum = 0;
        // restMaterialNum below subtracts the selected stack from this pool count, treating the
        // pool as including it.
        if (m_MixBind)
        {
            materialNum = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_CurSelectGemItem.DataID);
        }
        else
        {
            if (m_CurSelectGemItem.Bind)
            {
                materialNum = GameManager.PlayerDataPool.BackPack.GetBindItemCountByDataId(m_CurSelectGemItem.DataID);
            }
            else
            {
                materialNum = GameManager.PlayerDataPool.BackPack.GetNoneBindItemCountByDataId(m_CurSelectGemItem.DataID);
            }
        }

        int totalMatrialNum = m_CurSelectGemItem.StackCount;
        int restMaterialNum = materialNum - totalMatrialNum;

        canCompoundNum = totalMatrialNum / compoundNum;

        int modNum = totalMatrialNum % compoundNum;
        if (modNum > 0)
        {
            if (restMaterialNum >= compoundNum - modNum)
            {
                canCompoundNum++;
            }
        }
        return canCompoundNum;
    }

    //单次合成
    public void OnClickCompound()
    {
        // Checks run in order: a selection, at least one possible compound, then enough total
        // available silver for one compound; each failure shows its own notice and stops.
        if (m_CurSelectGemItem == null)
        {
            Utils.CentreNotice("#{2186}");
            return;
        }

        int canCompoundNum = CalcCanCompoundTimes();
        if (canCompoundNum <= 0)
        {
            Utils.CentreNotice("#{2167}");
            return;
        }

        int needSCoin = GemData.GetNeedSCoinByMaterialId(m_CurSelectGemItem.DataID);
        long composeSCoin = GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin();
        if (needSCoin > composeSCoin)
        {
            Utils.CentreNotice("#{149}");
            return;
        }

        string strContent = StrDictionary.GetClientDictionaryString("#{2185}", needSCoin);
        // Silver is charged through TryCostSilver only after the player confirms, and
        // OnClickCompoundOK runs only if that call invokes its callback.
        MessageBoxController.OpenOKCancelBox(strContent, string.Empty, () =>
        {
            MessageBoxController.TryCostSilver(needSCoin, delegate { OnClickCompoundOK(); }, null);
        });
    }

    public void OnClickCompoundOK()
    {
    }

    //一次性合成
    public void OnClickCompoundAll()
    {
        if (m_CurSelectGemItem == null)
        {
            Utils.CentreNotice("#{2186}");
            return;
        }

        int canCompoundNum = CalcCanCompoundTimes();
        if (canCompoundNum <= 0)
        {
            Utils.CentreNotice("#{2167}");
            return;
        }

        // Cost scales with every possible compound, e.g. 500 silver each and 3 possible compounds
        // gives 1500; the product is computed as an int.
        int needSCoin = GemData.GetNeedSCoinByMaterialId(m_CurSelectGemItem.DataID) * canCompoundNum;
        long composeSCoin = GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin();
        if (needSCoin > composeSCoin)
        {
            Utils.CentreNotice("#{149}");
            return;
        }

        string strContent = StrDictionary.GetClientDictionaryString("#{2185}", needSCoin);
        MessageBoxController.OpenOKCancelBox(strContent, string.Empty, () =>
        {
            MessageBoxController.TryCostSilver(needSCoin, delegate { OnClickCompoundAllOK(); }, null);
        });
    }

    public void OnClickCompoundAllOK()
    {
    }

    public void OnClickMixBind()
    {
        // Copies the toggle into m_MixBind; the next CalcCanCompoundTimes call uses it.
        m_MixBind = m_MixBindToggle.value;
    }
}
