using UnityEngine;
using Games.Item;

/// <summary>
/// Second card of the equipment tips: the equipment worn in the slot of the one shown, to compare.
/// </summary>
public class CompareEquipTipsController : MonoBehaviour
{
    public UISprite m_EquipIcon = null;
    public UISprite m_ItemQualityIcon = null;
    public UILabel m_EquipName = null;
    public UILabel m_EquipDescLabel = null;
    public EquipTipsAttr m_EquipAttr = null;
    public EquipTipsInfo m_EquipInfo = null;

    /// <summary>
    /// nEquipSlot is the equip pack slot of the shown equipment; with nothing worn there the card
    /// is hidden.
    /// </summary>
    public void ShowTooltips(int nEquipSlot, Item showEquip)
    {
        Item curEquip = GameManager.PlayerDataPool.EquipPack.GetItem(nEquipSlot);
        if (null == curEquip || !curEquip.IsValid() || curEquip == showEquip)
        {
            gameObject.SetActive(false);
            return;
        }
        curEquip.SetIcon(m_EquipIcon);
        m_ItemQualityIcon.spriteName = curEquip.GetColorStr();
        string strName = curEquip.GetName();
        if (curEquip.CanRefine() && curEquip.RefineLevel > 0)
        {
            strName += curEquip.GetRefineLevelColor() + "+" + curEquip.RefineLevel;
        }
        if (curEquip.CanPolish() && curEquip.GetPolishLevel() > 0)
        {
            strName += curEquip.GetPolishLevelColor() + "+" + curEquip.GetPolishLevel();
        }
        m_EquipName.text = strName;
        m_EquipDescLabel.text = curEquip.GetDesc();
        m_EquipAttr.Init(curEquip, null, EquipTipsController.ShowType.Equiped);
        m_EquipInfo.Init(curEquip);
    }
}
