using UnityEngine;
using Games.Item;
using Games.Table;

/// <summary>
/// One equipment entry in the refine list (EquipRefine) or in the moon box list (MoonBoxUse): icon,
/// name and refine level of the equipment, whether it is worn, whether the player can wear it, and
/// the selection highlight. A click selects it in the list it belongs to.
/// </summary>
public class RefineItem : MonoBehaviour
{
    public UISprite m_Icon;
    public UILabel m_NameLabel;
    public UILabel m_RefineLevelLabel;
    public GameObject m_EquipedMark;
    public GameObject m_CantWearMark;
    public GameObject m_SelectedMark;

    private EquipIntensityController.EquipPlayItem m_CurItem = null;
    public EquipIntensityController.EquipPlayItem CurItem
    {
        get { return m_CurItem; }
    }

    private EquipRefine m_Refine = null;
    private bool m_bMoonBoxItem = false;

    public void InitRefineItem(Item item, EquipIntensityController.CUR_TAB_TYPE tabType, bool bEquiped, bool bCantWear)
    {
        m_bMoonBoxItem = false;
        Init(item, bEquiped, bCantWear);
    }

    public void InitMoonBoxItem(Item item, EquipIntensityController.CUR_TAB_TYPE tabType, bool bEquiped, bool bCantWear)
    {
        m_bMoonBoxItem = true;
        Init(item, bEquiped, bCantWear);
    }

    void Init(Item item, bool bEquiped, bool bCantWear)
    {
        m_CurItem = new EquipIntensityController.EquipPlayItem();
        m_CurItem.mItem = item;
        m_CurItem.mIsEquiped = bEquiped;

        SetSelected(false);
        m_EquipedMark.SetActive(bEquiped);
        m_CantWearMark.SetActive(bCantWear);
        if (null == item || !item.IsValid())
        {
            m_NameLabel.text = string.Empty;
            m_RefineLevelLabel.text = string.Empty;
            return;
        }
        Tab_CommonItem tabItem = TableManager.GetCommonItemByID(item.DataID, 0);
        if (null != tabItem)
        {
            Item.SetIcon(m_Icon, tabItem.Atlas, tabItem.Icon);
        }
        m_NameLabel.text = item.GetName();
        m_RefineLevelLabel.text = item.RefineLevel > 0 ? "+" + item.RefineLevel : string.Empty;
    }

    public void SetRefineInstance(EquipRefine refine)
    {
        m_Refine = refine;
    }

    public void SetSelected(bool bSelected)
    {
        if (null != m_SelectedMark)
        {
            m_SelectedMark.SetActive(bSelected);
        }
    }

    public void OnItemClick()
    {
        if (null == m_Refine)
        {
            return;
        }
        if (m_bMoonBoxItem)
        {
            m_Refine.OnMoonBoxItemBeSelected(this);
        }
        else
        {
            m_Refine.OnRefineItemBeSelected(this);
        }
    }

    /// <summary>
    /// Opens the moon box for this equipment from the refine list.
    /// </summary>
    public void OnMoonBoxClick()
    {
        if (null != m_Refine && !m_bMoonBoxItem)
        {
            m_Refine.ShowMoonBox(this);
        }
    }
}
