/*
 * Fills one page of the stone grid with up to eight TransStoneItem cells taken from a list of
 * stone IDs, and can clear the chosen mark on every cell.
 */
using UnityEngine;
using System.Collections.Generic;

public class TransStonePage : MonoBehaviour 
{
    public GameObject m_TransStoneItem;
    public UIGrid m_ItemGrid;

    public void Init(List<int> stoneinfo, int index)
    {
        Utils.CleanGrid(m_ItemGrid.gameObject);

        // The page index picks a slice of eight; index 1 covers list entries 8 to 15 and stops
        // early at the end of the list.
        for (int i = index * 8; i < (index + 1) * 8; ++i)
        {
            if (i >= stoneinfo.Count)
                break;

            // Each cell is named after its position in the whole list, not its position on the
            // page.
            GameObject go = AssetManager.InstantiateObjToParent(m_TransStoneItem, m_ItemGrid.transform, i.ToString());
            if (go == null)
                continue;

            TransStoneItem item = go.GetComponent<TransStoneItem>();
            if (item == null)
                continue;

            int stoneid = stoneinfo[i];
            item.Init(stoneid);
        }

        m_ItemGrid.Reposition();
    }

    public void CleanChoose()
    {
        // Only TransStoneItem cells under the grid are reset; each one hides its chosen marker.
        TransStoneItem[] items = m_ItemGrid.GetComponentsInChildren<TransStoneItem>();
        if (items == null)
            return;

        for (int i = 0; i < items.Length; ++i)
        {
            items[i].UpdateChoose(false);
        }
    }
	
}
