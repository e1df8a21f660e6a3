using UnityEngine;

/// <summary>
/// Row of the power-up advice list. Its button runs one function of the BePowerFunction table
/// (FunctionA): it opens the window, and the tab, where the player can raise that part of his power.
/// The On...Open callbacks switch the opened window to the tab name passed to UIManager.ShowUI.
/// </summary>
public class BePowerListItem : MonoBehaviour
{
    // FunctionA values of the BePowerFunction table.
    public enum FUNCTION
    {
        ROLEINFO = 1,           // 角色属性
        EQUIP_REFINE = 2,       // 装备强化
        EQUIP_PERFUSION = 3,    // 装备附魔
        EQUIP_GEM = 4,          // 宝石镶嵌
        EQUIP_POLISH = 5,       // 装备打磨
        EQUIP_INHERIT = 6,      // 装备继承
        SKILL = 7,              // 技能
        PET = 8,                // 伙伴
        MAGICWEAPON = 9,        // 法宝
        SPIRITS = 10,           // 元神
        GENE = 11,              // 修真
        PEIYUAN = 12,           // 培元
        SHOPPINGMALL = 13,      // 商城
    }

    /// <summary>
    /// nItemIndex is the row in the power-up tips list, whose window is closed first; -1 when the
    /// function is run from elsewhere.
    /// </summary>
    public static void OnFunctionButtonClick(int nItemIndex, int nFunction)
    {
        if (nItemIndex >= 0)
        {
            UIManager.CloseUI(UIInfo.PowerUpTips);
        }
        switch ((FUNCTION)nFunction)
        {
            case FUNCTION.ROLEINFO:
                UIManager.ShowUI(UIInfo.RoleView, OnRoleViewOpen, "Tab1-RoleInfo");
                break;
            case FUNCTION.EQUIP_REFINE:
                UIManager.ShowUI(UIInfo.EquipIntensity, OnEquipIntensityOpen, EquipIntensityController.GetTabName(EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE));
                break;
            case FUNCTION.EQUIP_PERFUSION:
                UIManager.ShowUI(UIInfo.EquipIntensity, OnEquipIntensityOpen, EquipIntensityController.GetTabName(EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_PERFUSION));
                break;
            case FUNCTION.EQUIP_GEM:
                UIManager.ShowUI(UIInfo.EquipIntensity, OnEquipIntensityOpen, EquipIntensityController.GetTabName(EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_GEM));
                break;
            case FUNCTION.EQUIP_POLISH:
                UIManager.ShowUI(UIInfo.EquipIntensity, OnEquipIntensityOpen, EquipIntensityController.GetTabName(EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_POLISH));
                break;
            case FUNCTION.EQUIP_INHERIT:
                UIManager.ShowUI(UIInfo.EquipIntensity, OnEquipIntensityOpen, EquipIntensityController.GetTabName(EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_INHERIT));
                break;
            case FUNCTION.SKILL:
                UIManager.ShowUI(UIInfo.SkillRoot);
                break;
            case FUNCTION.PET:
                UIManager.ShowUI(UIInfo.PetRoot);
                break;
            case FUNCTION.MAGICWEAPON:
                UIManager.ShowUI(UIInfo.MagicWeapon);
                break;
            case FUNCTION.SPIRITS:
                UIManager.ShowUI(UIInfo.SpiritsRoot);
                break;
            case FUNCTION.GENE:
                UIManager.ShowUI(UIInfo.RoleView, OnRoleViewOpen, "Tab2-Gene");
                break;
            case FUNCTION.PEIYUAN:
                UIManager.ShowUI(UIInfo.RoleView, OnRoleViewOpen, "Tab5-PeiYuan");
                break;
            case FUNCTION.SHOPPINGMALL:
                UIManager.ShowUI(UIInfo.ShoppingMall);
                break;
        }
    }

    public static void OnRoleViewOpen(bool bSuccess, object param)
    {
        string strTabName = param as string;
        if (bSuccess && null != strTabName && null != RoleViewWindow.Instance())
        {
            RoleViewWindow.Instance().m_RoleViewTabContronller.ChangeTab(strTabName);
        }
    }

    public static void OnEquipIntensityOpen(bool bSuccess, object param)
    {
        string strTabName = param as string;
        if (bSuccess && null != strTabName && null != EquipIntensityController.Instance())
        {
            EquipIntensityController.Instance().m_tabBtnController.ChangeTab(strTabName);
        }
    }

    /// <summary>
    /// The magic weapon window opens its start tab when it starts, after this callback.
    /// </summary>
    public static void OnMagicWeaponOpen(bool bSuccess, object param)
    {
        string strTabName = param as string;
        if (bSuccess && null != strTabName)
        {
            MagicWeaponController.StartTabName = strTabName;
        }
    }

    public static void OnSpiritsRootOpen(bool bSuccess, object param)
    {
        string strTabName = param as string;
        if (bSuccess && null != strTabName && null != SpiritsController.Instance())
        {
            SpiritsController.Instance().tabController.ChangeTab(strTabName);
        }
    }
}
