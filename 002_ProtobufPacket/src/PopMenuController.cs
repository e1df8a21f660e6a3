using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pop-up menu (UIInfo.PopMenu): one PopMenuItem button per entry, laid out in a grid and placed at
/// the world position the opener gives. A button closes the menu after running its handler.
/// </summary>
public class PopMenuController : MonoBehaviour
{
    private static PopMenuController m_Instance = null;
    public static PopMenuController Instance()
    {
        return m_Instance;
    }

    public Transform m_MenuRoot;
    public UIGrid m_ItemGrid;
    public PopMenuItem m_ItemTemplate;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    private class MenuParam
    {
        public Vector3 m_Pos;
        public List<PopMenuItemInfo> m_Items;
    }

    public static void ShowMenu(Vector3 pos, List<PopMenuItemInfo> items)
    {
        if (null == items || items.Count == 0)
        {
            return;
        }
        MenuParam param = new MenuParam();
        param.m_Pos = pos;
        // A copy, so the opener may refill its list while the menu is open.
        param.m_Items = new List<PopMenuItemInfo>(items);
        UIManager.ShowUI(UIInfo.PopMenu, OnShowMenu, param);
    }

    static void OnShowMenu(bool bSuccess, object param)
    {
        MenuParam menuParam = param as MenuParam;
        if (!bSuccess || null == m_Instance || null == menuParam)
        {
            return;
        }
        m_Instance.Init(menuParam.m_Pos, menuParam.m_Items);
    }

    void Init(Vector3 pos, List<PopMenuItemInfo> items)
    {
        if (null != m_MenuRoot)
        {
            m_MenuRoot.position = pos;
        }
        Utils.CleanGrid(m_ItemGrid.gameObject);
        for (int i = 0; i < items.Count; i++)
        {
            if (null == items[i])
            {
                continue;
            }
            // Names keep the entries in the opener's order when the grid sorts them.
            GameObject obj = AssetManager.InstantiateObjToParent(m_ItemTemplate.gameObject, m_ItemGrid.transform, (i + 1000).ToString());
            if (null == obj)
            {
                continue;
            }
            obj.SetActive(true);
            PopMenuItem item = obj.GetComponent<PopMenuItem>();
            if (null != item)
            {
                item.Init(items[i]);
            }
        }
        m_ItemGrid.Reposition();
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.PopMenu);
    }
}
