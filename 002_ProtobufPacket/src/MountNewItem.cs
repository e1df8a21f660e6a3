/*
 * One mount cell on a panel page. It shows the icon and a disabled overlay for mounts not
 * collected, and on click it clears every selection mark, asks BeautifulMountController to show
 * this mount, and marks itself. Press and drag events go to the parent DragPageItem so that
 * dragging over a cell still turns the page.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;
using Games.Item;

public class MountNewItem : MonoBehaviour
{
    public UISprite m_Quality = null;
    public UISprite m_Icon = null;
    public UISprite m_Disable = null;
    public UISprite m_Sign = null;
    public UISprite m_Chosed = null;

    private int m_nMountId = -1;

    private DragPageItem m_DragPage = null;

    /// <summary>
    /// If the mount row is missing, nothing is set and m_nMountId stays at its old value.
    /// </summary>
    public void SetDataById(int nMountBaseId)
    {
        Tab_MountBase tabMount = TableManager.GetMountBaseByID(nMountBaseId, 0);
        if (tabMount == null)
            return;
        m_nMountId = nMountBaseId;
        Item.SetIcon(m_Icon, tabMount.Atlas, tabMount.ICON);
        // The overlay is hidden only when the mount's collect flag is set; a null PlayerDataPool
        // leaves it shown.
        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.m_objMountParam.GetMountCollectFlag(nMountBaseId))
        {
            m_Disable.gameObject.SetActive(false);
        }
        else
        {
            m_Disable.gameObject.SetActive(true);
        }
        // Looked up once here; without a DragPageItem parent, press and drag events are simply
        // dropped.
        m_DragPage = NGUITools.FindInParents<DragPageItem>(gameObject);
    }

    public void OnClickThisItem()
    {
        // Clearing comes before marking this cell, so the new mark is not cleared by the release
        // pass.
        if (BeautifulMountController.Instance() != null)
            BeautifulMountController.Instance().ReleaseAllItemChose();
        if (BeautifulMountController.Instance() != null)
            BeautifulMountController.Instance().ShowThisItem(m_nMountId);
        m_Chosed.gameObject.SetActive(true);
    }

    public void ReleaseThisItem()
    {
        m_Chosed.gameObject.SetActive(false);
    }

    #region 拖曳
    void OnPress(bool press)
    {
        if (m_DragPage != null)
            m_DragPage.OnItemPress(press);
    }

    void OnDrag(Vector2 delta)
    {
        if (m_DragPage != null)
            m_DragPage.OnItemDrag(delta);
    }

    /// <summary>
    /// Scans every magic weapon row for a matching MountId; -1 always gives false.
    /// </summary>
    public static bool MountId_Is_Talisman(int nMountBaseId)
    {
        if (nMountBaseId == -1)
            return false;
        Dictionary<int, List<Tab_MagicWeaponItem>> mountDicRes = TableManager.GetMagicWeaponItem();
        foreach (List<Tab_MagicWeaponItem> mountList in mountDicRes.Values)
        {
            foreach (Tab_MagicWeaponItem tab in mountList)
            {
                if (tab.MountId == nMountBaseId)
                    return true;
            }
        }
        return false;
    }
    #endregion
}
