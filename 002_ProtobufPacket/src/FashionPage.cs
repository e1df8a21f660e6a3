/*
 * Shows one page of fashion icons, eight per page, as Normal FashionItem children of a UIGrid. It
 * also lets the owner clear every item's selection or refresh every item's color sign.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Table;

public class FashionPage : MonoBehaviour 
{
    public GameObject m_FashionItem;
	public UIGrid m_ItemGrid;

    public void Init( List<int> fashioninfo, int index)
    {
        Utils.CleanGrid(m_ItemGrid.gameObject);

        // Page index 2 covers list positions 16 to 23. The loop stops when the list ends, so the
        // last page may hold fewer than eight items.
        for (int i = index * 8; i < (index + 1) * 8; ++i)
        {
            if (i >= fashioninfo.Count)
                break;

            GameObject itemObj = AssetManager.InstantiateObjToParent(m_FashionItem, m_ItemGrid.transform, i.ToString());
            if (itemObj == null)
                continue;

            FashionItem item = itemObj.GetComponent<FashionItem>();
            if (item == null)
                continue;

            int fashionId = fashioninfo[i];

            item.Init(fashionId, FashionItem.ItemType.Normal);
        }
		m_ItemGrid.Reposition();
    }

    public void CleanChoose()
    {
        // Nothing is kept between calls, so the FashionItem children are looked up again each
        // time.
        FashionItem[] items = m_ItemGrid.GetComponentsInChildren<FashionItem>();
        if (items == null)
            return;
        for (int i = 0; i < items.Length; ++i)
        {
            items[i].UpdateChoose(false);
        }
    }

    public void HandleFashionColor()
    {
        FashionItem[] items = m_ItemGrid.GetComponentsInChildren<FashionItem>();
        if (items == null)
            return;
        for (int i = 0; i < items.Length; ++i)
        {
            items[i].UpdateColorSign();
        }
    }
}
