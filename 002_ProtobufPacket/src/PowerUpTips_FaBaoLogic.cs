/// <summary>
/// 突破提示_法宝
/// </summary>
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the magic-weapon power-up tip panel in one of two modes, chosen by the static m_nCurType,
/// which SetShowType must set before the panel is enabled. On enable it picks the first table row
/// whose VIP, level and combat ranges contain the player. It builds a template target item from
/// that row and the player's profession, then fills the target side and the player's own side from
/// that row, the template item and the item in the Equip_HuFa slot. The JQ mode rates items by
/// naked combat value and shows a level; the XL mode rates them by blood combat value and shows
/// attribute rows. The static helpers recompute the same row on every call, so other screens can
/// ask whether the tab is shown and whether the goal is reached.
/// </summary>
public class PowerUpTips_FaBaoLogic : UIControllerBase<PowerUpTips_FaBaoLogic>
{
    // 提升类型
    public enum PowerUpType
    {
        /// <summary>
        /// Mode that rates the Equip_HuFa item by GetNakedCombatVal and shows the level label under
        /// m_JQInfoRoot.
        /// </summary>
        TYPE_JQ,
        /// <summary>
        /// Mode that rates the item by GetTalismanBloodCombatVal and shows the attribute rows under
        /// m_XLInfoRoot.
        /// </summary>
        TYPE_XL,
    }
    /// <summary>
    /// Shared by every instance and read only in OnEnable, so it must be set through SetShowType
    /// before the panel is activated. A change made while the panel is enabled takes effect only on
    /// the next enable.
    /// </summary>
    public static PowerUpType m_nCurType;
    // 必须进行战力提升
    public UILabel m_needCombatLabel;
    // 进阶提示
    public UILabel m_NoticeLabel;
    #region 提升目标
    // 法宝描述
    public UILabel m_TarDecLabel;
    // 等级
    public UILabel m_TarJQLevLabel;
    // 属性1-2
    public UILabel[] m_TarAttrTypeDecLabel;
    // 等级1-3
    public UILabel[] m_TarAttrValueDecLabel;
    // 法宝属性
    public KnapsackItem m_TarKnapsackItem;
    #endregion

    #region 我的
    // 描述
    public UILabel m_SelfDecLabel;
    // 战力
    public UILabel m_curCombatLabel;
    // 战力增减
    public UISprite m_combatSpri;
    // 我的法宝
    public KnapsackItem m_MyKnapsackItem;
    // 是否足够
    public UISprite m_EnoughSpri;
    public UILabel m_EnoughLabel;
    // 等级
    public UILabel m_SelfJQLevLabel;
    // 属性1-2
    public UILabel[] m_SelfAttrTypeDecLabel;
    // 等级1-3
    public UILabel[] m_SelfAttrValueDecLabel;
    #endregion

    /// <summary>
    /// After OnEnable only one of the two roots is left active, chosen by m_nCurType.
    /// </summary>
    public GameObject m_JQInfoRoot;
    public GameObject m_XLInfoRoot;
    /// <summary>
    /// Id of the matched JQAll or XLAll row for this enable, or -1 when no row matched. It is set
    /// first in OnEnable because every later step reads it.
    /// </summary>
    private int m_nTarId = 0;
    /// <summary>
    /// Template item reused across enables. CreatTarFaBaoData overwrites its fields only when a
    /// target row is found; otherwise it keeps whatever an earlier enable put in it.
    /// </summary>
    private Games.Item.Item m_TarFabaoItem = new Games.Item.Item();
    public static void SetShowType(PowerUpType showType)
    {
        m_nCurType = showType;
    }

    void Awake()
    {
        SetInstance(this);
    }

    void OnEnable()
    {
        // The target id is resolved before the item is built and before either side is drawn,
        // since all three steps look it up.
        m_nTarId = GetCurTarId(m_nCurType);
        // Both roots are hidden first, so switching modes between enables never leaves the other
        // mode's root visible.
        m_JQInfoRoot.SetActive(false);
        m_XLInfoRoot.SetActive(false);
        CreatTarFaBaoData();
        UpdateTarInfo();
        UpdateSelfInfo();

        if (PowerUpType.TYPE_JQ == m_nCurType)
        {
            m_JQInfoRoot.SetActive(true);
        }
        else
        {
            m_XLInfoRoot.SetActive(true);
        }
    }

    void CreatTarFaBaoData()
    {
        // 生成我的
        if (ObjManager.MainPlayer != null)
        {
            // Stays -1 when the mode's row is missing; the per-profession row below is then looked
            // up with -1.
            int nTarId = -1;
            if (PowerUpType.TYPE_JQ == m_nCurType)
            {
                Games.Table.Tab_PowerUpTipsMagicWeaponJQAll TabJQAll = Games.Table.TableManager.GetPowerUpTipsMagicWeaponJQAllByID(m_nTarId, 0);
                if (TabJQAll != null)
                {
                    // The row holds one weapon id per profession, picked by the player's
                    // Profession value as the index.
                    nTarId = TabJQAll.GetTypeMagicWeaponIdbyIndex(ObjManager.MainPlayer.Profession);
                }
            }
            else
            {
                Games.Table.Tab_PowerUpTipsMagicWeaponXLAll TabXLAll = Games.Table.TableManager.GetPowerUpTipsMagicWeaponXLAllByID(m_nTarId, 0);
                if (TabXLAll != null)
                {
                    nTarId = TabXLAll.GetTypeMagicWeaponIdbyIndex(ObjManager.MainPlayer.Profession);
                }
            }

            Games.Table.Tab_PowerUpTipsMagicWeapon TabTar = Games.Table.TableManager.GetPowerUpTipsMagicWeaponByID(nTarId, 0);
            if (TabTar != null)
            {
                // Only DataID, level and the blood attributes are written; no other field of the
                // reused item is reset here.
                m_TarFabaoItem.DataID = TabTar.DataId;
                m_TarFabaoItem.TalismanAttr.TalismanLevel = TabTar.JuQiLv;
                // Copies type/value pairs up to the shorter of the two table lists. For example, 3
                // types and 2 values copy indexes 0 and 1. The item's own attribute arrays must be
                // at least that long.
                for (int nIndex = 0; nIndex < TabTar.getBloodAttrTypeCount() && nIndex < TabTar.getBloodAttrValueCount(); ++nIndex)
                {
                    m_TarFabaoItem.TalismanAttr.TalismanBloodAttrType[nIndex] = TabTar.GetBloodAttrTypebyIndex(nIndex);
                    m_TarFabaoItem.TalismanAttr.TalismanBloodAttrValue[nIndex] = TabTar.GetBloodAttrValuebyIndex(nIndex);
                }
            }
        }

    }

    // 当前符合的目标id
    static int GetCurTarId(PowerUpType powerUpType)
    {
        // Computed once, up front, so every row is tested against the same combat value.
        int nCurComatVaule = GetCurCombatVaule(powerUpType);
        if (ObjManager.MainPlayer != null)
        {
            if (PowerUpType.TYPE_JQ == powerUpType)
            {
                // Rows are checked in the order the table dictionary enumerates them, and the
                // first match wins. Where ranges overlap, whichever row comes first is chosen.
                foreach (KeyValuePair<int, List<Games.Table.Tab_PowerUpTipsMagicWeaponJQAll>> keyValue in Games.Table.TableManager.GetPowerUpTipsMagicWeaponJQAll())
                {
                    // Only the first entry of each id's list takes part in the range test.
                    if (keyValue.Value == null || keyValue.Value[0] == null)
                    {
                        continue;
                    }

                    // All bounds are inclusive. With level 30-60, VIP 0-5 and combat 1000-5000, a
                    // level 60, VIP 2 player at combat 5000 matches; level 61 or combat 5001 does
                    // not.
                    bool bReach = keyValue.Value[0].MinVip <= ObjManager.MainPlayer.VipLevel && keyValue.Value[0].MaxVip >= ObjManager.MainPlayer.VipLevel && keyValue.Value[0].MinLevel <= ObjManager.MainPlayer.Level &&
                            keyValue.Value[0].MaxLevel >= ObjManager.MainPlayer.Level && keyValue.Value[0].TypeCombatValueMin <= nCurComatVaule && keyValue.Value[0].TypeCombatValueMax >= nCurComatVaule;
                    if (bReach)
                    {
                        return keyValue.Value[0].Id;
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<int, List<Games.Table.Tab_PowerUpTipsMagicWeaponXLAll>> keyValue in Games.Table.TableManager.GetPowerUpTipsMagicWeaponXLAll())
                {
                    if (keyValue.Value == null || keyValue.Value[0] == null)
                    {
                        continue;
                    }

                    bool bReach = keyValue.Value[0].MinVip <= ObjManager.MainPlayer.VipLevel && keyValue.Value[0].MaxVip >= ObjManager.MainPlayer.VipLevel && keyValue.Value[0].MinLevel <= ObjManager.MainPlayer.Level &&
                                keyValue.Value[0].MaxLevel >= ObjManager.MainPlayer.Level && keyValue.Value[0].TypeCombatValueMin <= nCurComatVaule && keyValue.Value[0].TypeCombatValueMax >= nCurComatVaule;
                    if (bReach)
                    {
                        return keyValue.Value[0].Id;
                    }
                }
            }
        }
        // -1 when there is no main player or no row matches.
        return -1;
    }

    // 获取目标战力
    static int GetTarCombatValue(PowerUpType powerUpType)
    {
        if (PowerUpType.TYPE_JQ == powerUpType)
        {
            // Calls GetCurTarId again instead of reading m_nTarId, so this static query works
            // without an open panel.
            Games.Table.Tab_PowerUpTipsMagicWeaponJQAll TabJQAll = Games.Table.TableManager.GetPowerUpTipsMagicWeaponJQAllByID(GetCurTarId(powerUpType), 0);
            if (TabJQAll != null)
            {
                return TabJQAll.TargetCombatValue;
            }
        }
        else
        {
            Games.Table.Tab_PowerUpTipsMagicWeaponXLAll TabXLAll = Games.Table.TableManager.GetPowerUpTipsMagicWeaponXLAllByID(GetCurTarId(powerUpType), 0);
            if (TabXLAll != null)
            {
                return TabXLAll.TargetCombatValue;
            }
        }
        // 0 when no row is found, which makes IsReachPower report reached for any current value of
        // 0 or more.
        return 0;
    }

    // 判断当前提升是否已达标
    public static bool IsReachPower(PowerUpType powerUpType)
    {
        int nCurComatVaule = GetCurCombatVaule(powerUpType);
        // Reached when the current value meets or exceeds the target: with a target of 8000, a
        // current 8000 gives true and 7999 gives false.
        if (GetTarCombatValue(powerUpType) <= nCurComatVaule)
        {
            return true;
        }

        return false;
    }

    // 判断当前主界面是否显示突破页面
    public static bool IsShowTab(PowerUpType powerUpType)
    {
        if (ObjManager.MainPlayer != null)
        {
            if (PowerUpType.TYPE_JQ== powerUpType)
            {
                Games.Table.Tab_PowerUpTipsMagicWeaponJQAll TabJQAll = Games.Table.TableManager.GetPowerUpTipsMagicWeaponJQAllByID(GetCurTarId(powerUpType), 0);
                if (TabJQAll != null)
                {
                    // True only when there is a player, a row exists for the current target id,
                    // and the player has reached that row's MinLevel.
                    return TabJQAll.MinLevel <= ObjManager.MainPlayer.Level;
                }
            }
            else
            {
                Games.Table.Tab_PowerUpTipsMagicWeaponXLAll TabXLAll = Games.Table.TableManager.GetPowerUpTipsMagicWeaponXLAllByID(GetCurTarId(powerUpType), 0);
                if (TabXLAll != null)
                {
                    return TabXLAll.MinLevel <= ObjManager.MainPlayer.Level;
                }
            }
        }
        return false;
    }

    // 获取当前装备战力
    static int GetCurCombatVaule(PowerUpType powerUpType)
    {
        int nCurComatVaule = 0;
        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.EquipPack != null)
        {
            // Only the Equip_HuFa slot is rated. The result is 0 when the data pool, the equip
            // pack or a valid item in that slot is missing.
            Games.Item.Item item = GameManager.PlayerDataPool.EquipPack.GetItem((int)Protocol.EEquipPackType.Equip_HuFa);
            if (item != null && item.IsValid())
            {
                if (PowerUpType.TYPE_JQ == powerUpType)
                {
                    nCurComatVaule = item.GetNakedCombatVal();
                }
                else
                {
                    nCurComatVaule = item.GetTalismanBloodCombatVal();
                }
            }
        }
        return nCurComatVaule;
    }

    // 更新目标信息
    void UpdateTarInfo()
    {
        int nTarComatVaule = 0;
        string strDec = string.Empty;
        if (PowerUpType.TYPE_JQ == m_nCurType)
        {
            Games.Table.Tab_PowerUpTipsMagicWeaponJQAll TabJQAll = Games.Table.TableManager.GetPowerUpTipsMagicWeaponJQAllByID(m_nTarId, 0);
            if (TabJQAll == null)
            {
                // Returning here leaves every target label with the text from the last time the
                // panel was shown.
                return;
            }
            nTarComatVaule = TabJQAll.TargetCombatValue;
            strDec = TabJQAll.TargetDec;
        }
        else
        {
            Games.Table.Tab_PowerUpTipsMagicWeaponXLAll TabXLAll = Games.Table.TableManager.GetPowerUpTipsMagicWeaponXLAllByID(m_nTarId,0);
            if (TabXLAll == null)
            {
                return;
            }
            nTarComatVaule = TabXLAll.TargetCombatValue;
            strDec = TabXLAll.TargetDec;
        }
        
        // 达到战力提升
        m_needCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6550}", nTarComatVaule);
        // The notice is cleared while the target is at or above the current value, and shown only
        // once the current value exceeds it. With a target of 5000, a current 4000 clears it and a
        // current 6000 shows it.
        if (nTarComatVaule >= GetCurCombatVaule(m_nCurType))
        {
            m_NoticeLabel.text = string.Empty;
        }
        else
        {
            m_NoticeLabel.text = StrDictionary.GetClientDictionaryString("#{6556}");
        }


        // 描述
        m_TarDecLabel.text = strDec;

        // 装备数据
        // 判断法宝有效性
        if (m_TarFabaoItem != null && m_TarFabaoItem.IsValid())
        {
            // Clicking the template slot opens the Info tooltip through Click_Template_Equip.
            m_TarKnapsackItem.Init_Item(m_TarFabaoItem, Click_Template_Equip, false);
            if (PowerUpType.TYPE_JQ== m_nCurType)
            {
                m_TarJQLevLabel.text = StrDictionary.GetClientDictionaryString("#{6571}", m_TarFabaoItem.TalismanAttr.TalismanLevel);
            }
            else
            {
                // Stops at the shortest of the two label arrays and the item's two attribute
                // arrays, so labels beyond the item's attribute count keep their old text.
                for (int nAttrIndex = 0; nAttrIndex < m_TarAttrTypeDecLabel.Length && nAttrIndex < m_TarAttrValueDecLabel.Length &&
                    nAttrIndex < m_TarFabaoItem.TalismanAttr.TalismanBloodAttrType.Length && nAttrIndex < m_TarFabaoItem.TalismanAttr.TalismanBloodAttrValue.Length;
                    ++nAttrIndex)
                {
                    m_TarAttrTypeDecLabel[nAttrIndex].text = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(m_TarFabaoItem.TalismanAttr.TalismanBloodAttrType[nAttrIndex]);
                    m_TarAttrValueDecLabel[nAttrIndex].text = m_TarFabaoItem.TalismanAttr.TalismanBloodAttrValue[nAttrIndex].ToString();
                }
            }
        }
        else
        {
            // Without a valid template the slot is emptied and this mode's labels are blanked, so
            // no old target stays on screen.
            m_TarKnapsackItem.Init_Empty(null);
            if (PowerUpType.TYPE_JQ ==m_nCurType)
            {
                m_TarJQLevLabel.text = string.Empty;
            }
            else
            {
                
                for (int nAttrIndex = 0; nAttrIndex < m_TarAttrTypeDecLabel.Length && nAttrIndex < m_TarAttrValueDecLabel.Length;
                    ++nAttrIndex)
                {
                    m_TarAttrTypeDecLabel[nAttrIndex].text = string.Empty;
                    m_TarAttrValueDecLabel[nAttrIndex].text = string.Empty;
                }
            }
        }
    }

    // 更新自己信息
    void UpdateSelfInfo()
    {
        int nTarComatVaule = 0;
        if (PowerUpType.TYPE_JQ == m_nCurType)
        {
            // Set before the row lookup, so the description appears even when the method returns
            // early below.
            m_SelfDecLabel.text = StrDictionary.GetClientDictionaryString("#{6558}");
            Games.Table.Tab_PowerUpTipsMagicWeaponJQAll TabJQAll = Games.Table.TableManager.GetPowerUpTipsMagicWeaponJQAllByID(m_nTarId, 0);
            if (TabJQAll == null)
            {
                return;
            }
            nTarComatVaule = TabJQAll.TargetCombatValue;
        }
        else
        {
            m_SelfDecLabel.text = StrDictionary.GetClientDictionaryString("#{6558}");
            Games.Table.Tab_PowerUpTipsMagicWeaponXLAll TabXLAll = Games.Table.TableManager.GetPowerUpTipsMagicWeaponXLAllByID(m_nTarId, 0);
            if (TabXLAll == null)
            {
                return;
            }
            nTarComatVaule = TabXLAll.TargetCombatValue;
        }
        
        // 我的
        Games.Item.Item equipItem = GameManager.PlayerDataPool.EquipPack.GetItem((int)Protocol.EEquipPackType.Equip_HuFa);
        // Shows the equipped Equip_HuFa item; clicking it opens the Info tooltip through
        // Click_Self_Equip.
        if (equipItem != null && equipItem.IsValid())
        {
            m_MyKnapsackItem.Init_Item(equipItem, Click_Self_Equip, false);
            if (PowerUpType.TYPE_JQ == m_nCurType)
            {
                m_SelfJQLevLabel.text = StrDictionary.GetClientDictionaryString("#{6571}", equipItem.TalismanAttr.TalismanLevel);
            }
            else
            {
                // The loop is bounded by the self label arrays and the template item's attribute
                // arrays. Each value label shows what GetTalismanBloodCombatAttr gives for that
                // attribute type, not the raw attribute value.
                for (int nAttrIndex = 0; nAttrIndex < m_SelfAttrTypeDecLabel.Length && nAttrIndex < m_SelfAttrValueDecLabel.Length &&
                                nAttrIndex < m_TarFabaoItem.TalismanAttr.TalismanBloodAttrType.Length && nAttrIndex < m_TarFabaoItem.TalismanAttr.TalismanBloodAttrValue.Length; ++nAttrIndex)
                {
                    m_SelfAttrTypeDecLabel[nAttrIndex].text = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(equipItem.TalismanAttr.TalismanBloodAttrType[nAttrIndex]);
                    m_SelfAttrValueDecLabel[nAttrIndex].text = equipItem.GetTalismanBloodCombatAttr(equipItem.TalismanAttr.TalismanBloodAttrType[nAttrIndex]).ToString();
                }
            }
        }
        else
        {
            m_MyKnapsackItem.Init_Empty(null);
            if (PowerUpType.TYPE_JQ == m_nCurType)
            {
                m_SelfJQLevLabel.text = string.Empty;
            }
            else
            {
                for (int nAttrIndex = 0; nAttrIndex < m_SelfAttrTypeDecLabel.Length && nAttrIndex < m_SelfAttrValueDecLabel.Length;
                ++nAttrIndex)
                {
                    m_SelfAttrTypeDecLabel[nAttrIndex].text = string.Empty;
                    m_SelfAttrValueDecLabel[nAttrIndex].text = string.Empty;
                }
            }
                
        }

        //战力
        int nCurComatVaule = GetCurCombatVaule(m_nCurType);
        // Combat value of the template item, measured the same way as the player's for the active
        // mode and used for the enough mark. It stays 0 if the template is null.
        int nSelfTargetCombatVaule = 0;
        if (null != m_TarFabaoItem)
        {
            // Uses the same kind of combat value as the current one for the active path.
            nSelfTargetCombatVaule = (PowerUpType.TYPE_JQ == m_nCurType) ? m_TarFabaoItem.GetNakedCombatVal() : m_TarFabaoItem.GetTalismanBloodCombatVal();
        }
        
        m_curCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6544}", nCurComatVaule);
        // The arrow compares against the row's TargetCombatValue and needs a strictly larger
        // value: a current 3000 against a target of 3000 shows decline.
        if (nCurComatVaule > nTarComatVaule)
        {
            m_combatSpri.spriteName = "rise";
        }
        else
        {
            m_combatSpri.spriteName = "decline";
        }

        // The enough mark compares against the template item's own combat value instead, and an
        // equal value counts as enough. The bracketed hex prefix is an NGUI color tag added to the
        // label for each state.
        if (nCurComatVaule >= nSelfTargetCombatVaule)
        {
            m_EnoughSpri.spriteName = "23";
            m_EnoughLabel.text = "[3E1803FF]" + StrDictionary.GetClientDictionaryString("#{6555}");
        }
        else
        {
            m_EnoughSpri.spriteName = "113";
            m_EnoughLabel.text = "[FF4141FF]" + StrDictionary.GetClientDictionaryString("#{6554}");
        }
    }

    // 点击目标装备
    public void Click_Template_Equip(Games.Item.Item item)
    {
        // Null or invalid items are ignored, so clicking an empty slot opens nothing.
        if (item != null && item.IsValid())
        {
            // 弹出装备属性
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.Info);
        }
    }

    public void Click_Self_Equip(Games.Item.Item item)
    {
        if (item != null && item.IsValid())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.Info);
        }
    }
}
