/*
 * Fills a UIGrid with one page of shop entries, either exchange-shop rows through the m_ExcItem
 * prefab or recharge-score goods through the m_ScoreItem prefab. Both overloads clear the grid,
 * create and set up at most eight children, then reposition the grid.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Table;

public class ExchangePage : MonoBehaviour
{
    public GameObject m_ExcItem;
    public UIGrid m_ItemGrid;
    public GameObject m_ScoreItem;

    public void Init(List<Tab_ExchangeShop> excinfo, int index)
    {
        // A negative page index or a missing grid leaves the grid untouched.
        if (m_ItemGrid == null || index < 0)
            return;

        Utils.CleanGrid(m_ItemGrid.gameObject);

        // Each page holds eight entries, so index 1 covers list positions 8 through 15. The loop
        // stops once the list runs out, so the last page may be partly filled.
        for (int i = index * 8; i < (index + 1) * 8; ++i)
        {
            if ( i >= excinfo.Count )
                break;

            GameObject itemObj = AssetManager.InstantiateObjToParent(m_ExcItem, m_ItemGrid.transform, i.ToString());
            if (itemObj == null)
                continue;

            ExchangeItem item = itemObj.GetComponent<ExchangeItem>();
            if (item == null)
                continue;

            item.InitItem(excinfo[i]);
        }
		// Repositioning after all children are added lays the whole page out in one pass.
		m_ItemGrid.Reposition();
    }

    public void Init(List<RechargeScoreShopGoods> info, int index)
    {
        if (m_ItemGrid == null || index < 0)
            return;

        Utils.CleanGrid(m_ItemGrid.gameObject);

        for (int i = index * 8; i < (index + 1) * 8; ++i)
        {
            if (i >= info.Count)
                break;

            GameObject itemObj = AssetManager.InstantiateObjToParent(m_ScoreItem, m_ItemGrid.transform, i.ToString());
            if (itemObj == null)
                continue;

            RechargeScoreShopItem item = itemObj.GetComponent<RechargeScoreShopItem>();
            if (item == null)
                continue;

            item.InitItem(info[i]);
        }
        m_ItemGrid.Reposition();
    }
}
