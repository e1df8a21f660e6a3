using UnityEngine;
using System.Collections.Generic;
using Games.Table;

/// <summary>
/// One page of the mount list: holds the mounts of its page, BeautifulMountController.ItemCount_PerPage
/// at most, each as a copy of the mount cell template.
/// </summary>
public class MountPage : MonoBehaviour
{
    public GameObject m_MountItem;
    public UIGrid m_ItemGrid;

    /// <summary>
    /// Fills the page with the entries nPageIndex * ItemCount_PerPage onwards of the sorted list;
    /// for example page 1 holds entries 8 to 15.
    /// </summary>
    public void Init(List<Tab_MountBase> mountList, int nPageIndex)
    {
        if (null == mountList || null == m_MountItem || null == m_ItemGrid)
        {
            return;
        }
        Utils.CleanGrid(m_ItemGrid.gameObject);
        int nStart = nPageIndex * BeautifulMountController.ItemCount_PerPage;
        for (int i = nStart; i < mountList.Count && i < nStart + BeautifulMountController.ItemCount_PerPage; i++)
        {
            GameObject obj = AssetManager.InstantiateObjToParent(m_MountItem, m_ItemGrid.transform, i.ToString());
            if (null == obj)
            {
                continue;
            }
            obj.SetActive(true);
            MountNewItem item = obj.GetComponent<MountNewItem>();
            if (null != item)
            {
                item.SetDataById(mountList[i].Id);
            }
        }
        m_ItemGrid.Reposition();
    }
}
