/*
 * Shows the name and count of the goods picked in the shop, then fills a grid with one item for
 * each valid friend so the player can choose who receives the present. Show activates the object
 * first, which runs OnEnable and sets the static instance before the labels and list are filled. A
 * click on a friend comes back through HandlePresentFriendItemClick. HandlePresentAdd and OnClose
 * deactivate the object, which clears the instance.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Table;

/// <summary>
/// Present panel of the YuanBao shop: the goods and count chosen in the shop and the player's
/// friends to pick a receiver from. Instance() is set only while the panel is shown; it closes
/// once the server reports the present (or the order waiting for payment) as added.
/// </summary>
public class PresentFriendWindow : MonoBehaviour
{
    private static PresentFriendWindow m_Instance = null;
    public static PresentFriendWindow Instance()
    {
        return m_Instance;
    }

    public UILabel m_GoodsNameLabel;
    public UILabel m_CountLabel;
    public UIGrid m_FriendGrid;
    public PresentFriendItem m_FriendItem;

    private List<PresentFriendItem> m_FriendItems = new List<PresentFriendItem>();

    void OnEnable()
    {
        m_Instance = this;
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    public void Show(int nGoodsID, int nCount)
    {
        gameObject.SetActive(true);

        // The name is cleared first, so a missing shop row or item row leaves it blank instead of
        // showing the goods from the last time the panel was shown.
        m_GoodsNameLabel.text = string.Empty;
        Tab_YuanBaoShop tabShop = TableManager.GetYuanBaoShopByID(nGoodsID, 0);
        if (null != tabShop)
        {
            Tab_CommonItem tabItem = TableManager.GetCommonItemByID(tabShop.ItemId, 0);
            if (null != tabItem)
            {
                m_GoodsNameLabel.text = tabItem.Name;
            }
        }
        m_CountLabel.text = nCount.ToString();
        UpdateFriendList();
    }

    void UpdateFriendList()
    {
        // Both the grid children and the tracked list are cleared, so showing the panel again does
        // not stack old entries.
        Utils.CleanGrid(m_FriendGrid.gameObject);
        m_FriendItems.Clear();
        int nIndex = 0;
        foreach (Relation relation in GameManager.PlayerDataPool.FriendList.RelationDataList.Values)
        {
            if (null == relation || !relation.IsValid())
            {
                continue;
            }
            // Objects are named from "1000" upward, so the third friend added is "1002". A failed
            // instantiation skips the increment and reuses the index.
            GameObject obj = AssetManager.InstantiateObjToParent(m_FriendItem.gameObject, m_FriendGrid.transform, (nIndex + 1000).ToString());
            if (null == obj)
            {
                continue;
            }
            obj.SetActive(true);
            PresentFriendItem item = obj.GetComponent<PresentFriendItem>();
            if (null != item)
            {
                item.InitFriend(relation, PresentFriendItem.ItemType.Present);
                m_FriendItems.Add(item);
            }
            nIndex++;
        }
        m_FriendGrid.Reposition();
    }

    public void HandlePresentFriendItemClick(ulong guid)
    {
        foreach (PresentFriendItem item in m_FriendItems)
        {
            if (null != item)
            {
                // Each item is marked chosen only if its guid matches, so a guid that matches no
                // friend clears every choice.
                item.SetItemChoose(item.GetGuid() == guid);
            }
        }
    }

    public void HandlePresentAdd()
    {
        OnClose();
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }
}
