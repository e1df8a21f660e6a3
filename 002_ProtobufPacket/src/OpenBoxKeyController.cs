/*
 * Lists every open-box key row in a scrolling grid, ordered by OpenBoxKeyCompare, and can scroll
 * to the row for a given item. ShowKeyInfo opens the UI with the item as its parameter, and the
 * load callback passes it to the static instance. Init then rebuilds the list from the table and
 * the grid from a template. The item is kept so HandleUpdateItem can rebuild with the same target.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Games.Table;

public class OpenBoxKeyCompare : IComparer<Tab_OpenBoxKey>
{
    public int Compare(Tab_OpenBoxKey left, Tab_OpenBoxKey right)
    {
        // Null rows sort before non-null rows.
        if (left == null)
        {
            return -1;
        }
        if (right == null)
        {
            return 1;
        }
        if (left.ShowSort == right.ShowSort)
        {
            // Equal Ids return 0.
            return left.Id.CompareTo(right.Id);
        }
        else
        {
            // Rows with ShowSort -1 go last, and the others ascend by ShowSort with ties broken by
            // Id. Example: ShowSort values 3, -1, 1 are ordered 1, 3, -1.
            if (left.ShowSort == -1)
                return 1;
            if (right.ShowSort == -1)
                return -1;

            return (left.ShowSort < right.ShowSort) ? -1 : 1;
        }
    }
}

public class OpenBoxKeyController : MonoBehaviour
{
    private static OpenBoxKeyController m_Instance = null;
    public static OpenBoxKeyController Instance()
    {
        return m_Instance;
    }

    public UIGrid m_ItemGrid;
    public UIScrollView m_ItemScroll;
    public GameObject m_BoxKeyItem;

    /// <summary>
    /// The item last passed to Show, reused by HandleUpdateItem; may be null.
    /// </summary>
    Item m_Item;

    List<Tab_OpenBoxKey> m_OpenBoxKeyInfo = new List<Tab_OpenBoxKey>();

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;

        m_Item = null;
        m_OpenBoxKeyInfo.Clear();
    }

    static public void ShowKeyInfo(Item item = null)
    {
        UIManager.ShowUI(UIInfo.OpenBoxKey, OnShowOpenBoxKey, item);
    }

    static public void OnShowOpenBoxKey(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        Item item = param as Item;

        if (m_Instance != null)
        {
            m_Instance.Show(item);
        }
    }

    public void Show(Item defaultitem = null)
    {
        Init(defaultitem);
        m_Item = defaultitem;        
    }
 
    void Init(Item defaultitem = null)
    {
        m_OpenBoxKeyInfo.Clear();
        var iter = Games.Table.TableManager.GetOpenBoxKey();
        foreach (var item in iter)
        {
            // Only the first row of each table group is listed, and empty or null groups are
            // skipped.
            if (item.Value == null || item.Value.Count < 1)
            {
                continue;
            }
            var data = item.Value[0];
            if (data == null)
            {
                continue;
            }
            m_OpenBoxKeyInfo.Add(data);
        }

        m_OpenBoxKeyInfo.Sort(new OpenBoxKeyCompare());


        // Old grid children are removed before new ones are created, so a rebuild doesn't
        // duplicate entries.
        Utils.CleanGrid(m_ItemGrid.gameObject);

        int nNeedMove = 0;

        for (int i = 0; i < m_OpenBoxKeyInfo.Count; ++i )
        {
            if (m_OpenBoxKeyInfo[i] == null)
            {
                continue;
            }

            // Each child is named by its index in the sorted list.
            GameObject obj = AssetManager.InstantiateObjToParent(m_BoxKeyItem, m_ItemGrid.transform, i.ToString());
                
            if (obj == null)
            {
                continue;
            }

            OpenBoxKeyItem item = obj.GetComponent<OpenBoxKeyItem>();
            if (item == null)
            {
                continue;
            }

            item.Init(m_OpenBoxKeyInfo[i]);

            // If several rows match the item's DataID, the last index wins; with no match,
            // nNeedMove stays 0 and no scroll happens.
            if (defaultitem != null && defaultitem.IsValid() &&
                m_OpenBoxKeyInfo[i].Id == defaultitem.DataID)
            {
                nNeedMove = i;
            }
        }

        m_ItemGrid.Reposition();
        // The scroll is reset to the start before the relative move, so the offset is measured
        // from the top.
        m_ItemScroll.ResetPosition();

        if ( defaultitem != null && defaultitem.IsValid() )
        {
            // The move happens only when the target is at least three rows from the end. Example:
            // with 10 rows and cellHeight 80, index 4 moves up by 320, while indexes 8 and 9 leave
            // the list at the top.
            if ( nNeedMove <= m_OpenBoxKeyInfo.Count - 1 - 2 )
            {
                m_ItemScroll.MoveRelative( Vector3.up * nNeedMove * m_ItemGrid.cellHeight );
            }
        }
    }

    public void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.OpenBoxKey);
    }

    //更新物品
    public void HandleUpdateItem()
    {
        // Rebuilds the list and its scroll target from the stored item, which may be null.
        Init(m_Item);
    }
}
