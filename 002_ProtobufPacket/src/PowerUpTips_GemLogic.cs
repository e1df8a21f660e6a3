/// <summary>
/// 突破提示_宝石
/// </summary>
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the gem power-up tip panel: the target combat value and a template set of four jewelry
/// pieces, next to the player's equipped jewelry and gem combat. On enable it matches the first
/// table row whose VIP, level and gem combat ranges contain the player. From that row and the
/// player's profession it builds four template items and a template GemData, then draws the target
/// side and the player's side. Gem combat is the sum, over the four jewelry slots, of every gem's
/// value plus each slot's set value. The per-slot enough marks compare the player's gem data with
/// the template gem data one slot at a time.
/// </summary>
public class PowerUpTips_GemLogic : UIControllerBase<PowerUpTips_GemLogic>
{
    // 必须进行战力提升
    public UILabel m_needCombatLabel;
    // 进阶提示
    public UILabel m_NoticeLabel;

    #region 提升目标
    // 描述
    public UILabel m_TarDecLabel;
    // 目标宝石,从左到右为从头到脚，,0-3对应项链（头） 戒指（手） 护身符（身体） 玉佩（脚）
    public KnapsackItem[] m_TarKnapsackItems;
    #endregion

    #region 我的
    public UILabel m_curCombatLabel;
    public UISprite m_combatSpri;

    // 描述
    public UILabel m_SelfDecLabel;
    // 当前宝石,0-3对应项链（头） 戒指（手） 护身符（身体） 玉佩（脚）
    public KnapsackItem[] m_MyKnapsackItems;

    // 是否足够
    public UISprite[] m_EnoughSpri;
    public UILabel[] m_EnoughLabel;
    #endregion
    // 当前符合的目标宝石
	private int m_nTarId = 0;
    /// <summary>
    /// Template gem ids per jewelry slot. CreatTarGemData fills them and IsSoltEnough reads them;
    /// the property lets other code read or replace the value.
    /// </summary>
    private GemData m_TarGemData;
    public GemData TarGemData
    {
        get { return m_TarGemData; }
        set { m_TarGemData = value; }
    }
    // 临时Item用于显示在界面显示
    private Games.Item.Item[] m_TarItem = new Games.Item.Item[(int)GemData.BottomIndex.GEM_COUNT];

    void Awake()
    {
        SetInstance(this);
    }

    void OnEnable()
    {
        // Order matters: the id feeds CreatTarGemData, and both update methods read the items and
        // gem data that it builds.
        m_nTarId = GetCurTarId();
        // 先初始化区数据
        CreatTarGemData();
        UpdateTarInfo();
        UpdateSelfInfo();
    }

    /// <summary>
    /// Fills an existing item from an attach table row: data id, the main player's name as maker,
    /// random attributes, refine level and perfusion attributes. The item is left unchanged when
    /// there is no main player, no item, or no row for the id.
    /// </summary>
    public void BuildAttachFromTable(ref Games.Item.Item item, int nAttachId)
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (item == null)
        {
            return;
        }

        Games.Table.Tab_PowerUpTipsAttach TabAttach = Games.Table.TableManager.GetPowerUpTipsAttachByID(nAttachId, 0);
        if (TabAttach == null)
        {
            return;
        }

        item.DataID = TabAttach.DataId;
        item.MakerName = ObjManager.MainPlayer.RoleName;
        // 随机属性
        // 先清除现有属性
        item.ClearRandAttr();
        // Every slot of RandAttr is overwritten with a new attribute whose key and value come from
        // the row at the same index.
        for(int index = 0; index < item.RandAttr.Length; ++index)
        {
            Games.GlobeDefine.ItemRandAttr randAttr = new Games.GlobeDefine.ItemRandAttr();
            randAttr.AttrId = TabAttach.GetAttrKeybyIndex(index);
            randAttr.AttrVal = TabAttach.GetAttrValuebyIndex(index);
            item.RandAttr[index] = randAttr;
        }

        item.RefineLevel = TabAttach.RefineLv;
        // 灌注属性
        // 先清空
        item.ClearPerfusionAttr();
        // Perfusion slots are rebuilt the same way, pairing attribute id and current level by
        // index.
        for (int index = 0; index < item.PFAttr.Length; ++index)
        {
            Games.GlobeDefine.PerfusionAttr perfusionAttr = new Games.GlobeDefine.PerfusionAttr();
            perfusionAttr.AttrId = TabAttach.GetPerfusionbyIndex(index);
            perfusionAttr.CurLevel = TabAttach.GetPerfusionLvbyIndex(index);
            item.PFAttr[index] = perfusionAttr;
        }
    }

    void CreatTarGemData()
    {
        // 生成我的
        if (ObjManager.MainPlayer != null)
        {
            Games.Table.Tab_PowerUpTipsGemAll TabGemAll = Games.Table.TableManager.GetPowerUpTipsGemAllByID(m_nTarId, 0);
            if (TabGemAll != null)
            {
                // The matched row holds one gem row id per profession.
                int nTarId = TabGemAll.GetTypeGemIdbyIndex(ObjManager.MainPlayer.Profession);
                Games.Table.Tab_PowerUpTipsGem TabTarGem = Games.Table.TableManager.GetPowerUpTipsGemByID(nTarId, 0);
                if (TabTarGem != null)
                {
                    // Builds one item per display slot. An index that matches none of the four
                    // named slots keeps attach id -1.
                    for (int index = 0; index < m_TarItem.Length; ++index)
                    {
                        int nPowerAttachId = -1;
                        if (index == (int)GemData.BottomIndex.Gem_Necklace)
                        {
                            nPowerAttachId = TabTarGem.RingId;
                        }
                        else if (index == (int)GemData.BottomIndex.Gem_Ring)
                        {
                            nPowerAttachId = TabTarGem.NakelaceId;
                        }
                        else if (index == (int)GemData.BottomIndex.Gem_Amulet)
                        {
                            nPowerAttachId = TabTarGem.AmuletId;
                        }
                        else if (index == (int)GemData.BottomIndex.Gem_Jade)
                        {
                            nPowerAttachId = TabTarGem.JadeId;
                        }

                        // A new item is created on every enable, so items from the previous show
                        // are dropped. If the attach row is missing the item stays as newly
                        // constructed, and its slot is drawn empty when IsValid reports false.
                        m_TarItem[index] = new Games.Item.Item();
                        BuildAttachFromTable(ref m_TarItem[index], nPowerAttachId);
                    }

                    // 生成目标宝石名数据
                    m_TarGemData.CleanUp();
                    // Cleared first so gem ids from an earlier target do not remain. The loop runs
                    // from Gem_Index_0 up to, but not including, Gem_Index_4, and sets the same
                    // gem index on all four jewelry slots.
                    for (int gemIndex = (int)GemData.GemIndex.Gem_Index_0;
                        gemIndex < (int)GemData.GemIndex.Gem_Index_4; ++gemIndex)
                    {
                        m_TarGemData.SetGemId((int)Protocol.EquipPackType.Equip_Jewelry1, gemIndex, TabTarGem.GetRingGemDataIdbyIndex(gemIndex));
                        m_TarGemData.SetGemId((int)Protocol.EquipPackType.Equip_Jewelry2, gemIndex, TabTarGem.GetNakelaceGemDataIdbyIndex(gemIndex));
                        m_TarGemData.SetGemId((int)Protocol.EquipPackType.Equip_Jewelry3, gemIndex, TabTarGem.GetAmuletGemDataIdbyIndex(gemIndex));
                        m_TarGemData.SetGemId((int)Protocol.EquipPackType.Equip_Jewelry4, gemIndex, TabTarGem.GetJadeGemDataIdbyIndex(gemIndex));
                    }
                }
            }
        }

    }

    // 当前符合的目标id
    static int GetCurTarId()
    {
        int nComatVaule = GetCurCombatVaule();
        if (ObjManager.MainPlayer != null)
        {
            foreach (KeyValuePair<int, List<Games.Table.Tab_PowerUpTipsGemAll>> keyValue in Games.Table.TableManager.GetPowerUpTipsGemAll())
            {
                if (keyValue.Value == null || keyValue.Value[0] == null)
                {
                    continue;
                }

                // Same inclusive test as the magic-weapon panel, on gem combat: a combat range of
                // 2000-4000 matches a player at exactly 4000. The first enumerated match wins.
                bool bReach = keyValue.Value[0].MinVip <= ObjManager.MainPlayer.VipLevel && keyValue.Value[0].MaxVip >= ObjManager.MainPlayer.VipLevel && keyValue.Value[0].MinLevel <= ObjManager.MainPlayer.Level &&
                            keyValue.Value[0].MaxLevel >= ObjManager.MainPlayer.Level && keyValue.Value[0].TypeCombatValueMin <= nComatVaule && keyValue.Value[0].TypeCombatValueMax >= nComatVaule;
                if (bReach)
                {
                    return keyValue.Value[0].Id;
                }
            }
        }
        // -1 when there is no player or no row matches.
        return -1;
    }

    // 判断当前提升是否已达标
    public static bool IsReachPower()
    {
        int nCurTarId = GetCurTarId();
        int nCurComatVaule = GetCurCombatVaule();
        Games.Table.Tab_PowerUpTipsGemAll TabGemAll = Games.Table.TableManager.GetPowerUpTipsGemAllByID(nCurTarId, 0);
        // With no matched row this gives false. With a row whose target is 6000, a current 6000
        // gives true.
        if (TabGemAll != null && TabGemAll.TargetCombatValue <= nCurComatVaule)
        {
            return true;
        }
            
        return false;
    }

    // 判断当前主界面是否显示突破页面
    public static bool IsShowTab()
    {
        if (ObjManager.MainPlayer != null)
        {
            int nCurTarId = GetCurTarId();
            Games.Table.Tab_PowerUpTipsGemAll TabGemAll = Games.Table.TableManager.GetPowerUpTipsGemAllByID(nCurTarId, 0);
            // True only when there is a player, a row exists for the matched id, and the player is
            // at or above its MinLevel.
            if (TabGemAll != null && TabGemAll.MinLevel <= ObjManager.MainPlayer.Level)
            {
                return true;
            }
        }
        return false;
    }

    // 获取当前装备战力
    static int GetCurCombatVaule()
    {
        int nCurComatVaule = 0;
        // The result is 0 when the data pool is missing.
        if (GameManager.PlayerDataPool != null)
        {
            // Adds every gem's value on each of the four jewelry slots. For example, gems worth
            // 100 and 200 on Jewelry1 plus a set value of 50 for that slot contribute 350.
            for (int gemIndex = (int)GemData.GemIndex.Gem_Index_0; gemIndex < (int)GemData.GemIndex.Gem_Count; ++gemIndex)
            {
                nCurComatVaule += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, (int)Protocol.EquipPackType.Equip_Jewelry1, gemIndex);
                nCurComatVaule += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, (int)Protocol.EquipPackType.Equip_Jewelry2, gemIndex);
                nCurComatVaule += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, (int)Protocol.EquipPackType.Equip_Jewelry3, gemIndex);
                nCurComatVaule += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, (int)Protocol.EquipPackType.Equip_Jewelry4, gemIndex);
            }

            // Set values are added once per slot, outside the gem loop.
            nCurComatVaule += GemData.GetGemSetCombatValue((int)Protocol.EquipPackType.Equip_Jewelry1);
            nCurComatVaule += GemData.GetGemSetCombatValue((int)Protocol.EquipPackType.Equip_Jewelry2);
            nCurComatVaule += GemData.GetGemSetCombatValue((int)Protocol.EquipPackType.Equip_Jewelry3);
            nCurComatVaule += GemData.GetGemSetCombatValue((int)Protocol.EquipPackType.Equip_Jewelry4);
        }
        return nCurComatVaule;
    }

    // 更新目标信息
    void UpdateTarInfo()
    {
        Games.Table.Tab_PowerUpTipsGemAll TabGemAll = Games.Table.TableManager.GetPowerUpTipsGemAllByID(m_nTarId, 0);
        if (TabGemAll == null)
        {
            // Returning here leaves the target labels and slots as they were last drawn.
            return;
        }
        
        // 达到战力提升
        m_needCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6550}", TabGemAll.TargetCombatValue);
        // The notice text is shown only when the current gem combat exceeds the target; at or
        // below the target the label is cleared.
        if (TabGemAll.TargetCombatValue >= GetCurCombatVaule())
        {
            m_NoticeLabel.text = string.Empty;
        }
        else
        {
            m_NoticeLabel.text = StrDictionary.GetClientDictionaryString("#{6556}");
        }

        // 描述
        m_TarDecLabel.text = TabGemAll.TargetDec;

        // 装备数据
        for (int nKnapsackItemIndex = 0; nKnapsackItemIndex < m_TarKnapsackItems.Length && nKnapsackItemIndex < m_TarItem.Length; ++nKnapsackItemIndex)
        {
            // Slots with a null item or a null widget are skipped and keep their previous look.
            if (null != m_TarItem[nKnapsackItemIndex] && null != m_TarKnapsackItems[nKnapsackItemIndex])
            {
                if (m_TarItem[nKnapsackItemIndex].IsValid())
                {
                    m_TarKnapsackItems[nKnapsackItemIndex].Init_Item(m_TarItem[nKnapsackItemIndex], Click_Template_Equip, false);
                }
                else
                {
                    m_TarKnapsackItems[nKnapsackItemIndex].Init_Empty(null);
                }
            }
        }
    }

    // 点击目标装备
    public void Click_Template_Equip(Games.Item.Item item)
    {
        // Template items open the PowerUpTemplate tooltip mode, while the player's own items open
        // Info.
        if (item != null && item.IsValid())
        {
            // 弹出装备属性
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.PowerUpTemplate);
        }
    }

    // 更新自己信息
    void UpdateSelfInfo()
    {
        // 达到战力提升
        m_SelfDecLabel.text = StrDictionary.GetClientDictionaryString("#{6557}");
        // The description is set before this lookup, so it shows even when no row is found.
        Games.Table.Tab_PowerUpTipsGemAll TabGemAll = Games.Table.TableManager.GetPowerUpTipsGemAllByID(m_nTarId, 0);
        if (TabGemAll == null )
        {
            return;
        }

        // Each display index is mapped to a jewelry equip slot; an index outside the four named
        // slots looks up slot -1.
        for (int knapsakcIndex = 0; knapsakcIndex < m_MyKnapsackItems.Length; ++knapsakcIndex)
        {
            int nEquipIndex = -1;
            if (knapsakcIndex == (int)GemData.BottomIndex.Gem_Necklace)
            {
                nEquipIndex = (int)Protocol.EquipPackType.Equip_Jewelry1;
            }
            else if (knapsakcIndex == (int)GemData.BottomIndex.Gem_Ring)
            {
                nEquipIndex = (int)Protocol.EquipPackType.Equip_Jewelry2;
            }
            else if (knapsakcIndex == (int)GemData.BottomIndex.Gem_Amulet)
            {
                nEquipIndex = (int)Protocol.EquipPackType.Equip_Jewelry3;
            }
            else if (knapsakcIndex == (int)GemData.BottomIndex.Gem_Jade)
            {
                nEquipIndex = (int)Protocol.EquipPackType.Equip_Jewelry4;
            }

            Games.Item.Item itemEquip = GameManager.PlayerDataPool.EquipPack.GetItem(nEquipIndex);
            // A null item leaves that display slot untouched, while an item that is present but
            // invalid is drawn empty.
            if (itemEquip != null)
            {
                if (itemEquip.IsValid())
                {
                    m_MyKnapsackItems[knapsakcIndex].Init_Item(itemEquip, Click_Self_Equip, false);
                }
                else
                {
                    m_MyKnapsackItems[knapsakcIndex].Init_Empty(null);
                }
            }
        }

        // 战力
        int nCurComatVaule = GetCurCombatVaule();
        m_curCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6544}", nCurComatVaule);
        // The arrow needs the current value to be strictly above the row's target; equal values
        // show decline.
        if (nCurComatVaule > TabGemAll.TargetCombatValue)
        {
            m_combatSpri.spriteName = "rise";
        }
        else
        {
            m_combatSpri.spriteName = "decline";
        }

        // Enough marks are drawn only for indexes present in both arrays, and IsSoltEnough judges
        // each one for its slot. The bracketed prefix is an NGUI color tag.
        for (int soltIndex = 0; soltIndex < m_EnoughLabel.Length && soltIndex < m_EnoughSpri.Length; ++soltIndex)
        {
            if (IsSoltEnough(soltIndex))
            {
                m_EnoughSpri[soltIndex].spriteName = "23";
                m_EnoughLabel[soltIndex].text = "[3E1803FF]" + StrDictionary.GetClientDictionaryString("#{6555}");
            }
            else
            {
                m_EnoughSpri[soltIndex].spriteName = "113";
                m_EnoughLabel[soltIndex].text = "[FF4141FF]" + StrDictionary.GetClientDictionaryString("#{6554}");
            }
                
        }
    }

    /// <summary>
    /// Compares the player's and the template's total gem combat for one display slot. It sums
    /// GetGemAllCombatValue over every gem index of the mapped jewelry slot, without set values.
    /// Enough needs the player's total to be at least the template's and above zero: 500 against
    /// 400 is true, 400 against 500 is false, and 0 against 0 is false. A slot with no gem combat
    /// is therefore never enough.
    /// </summary>
    bool IsSoltEnough(int nIndex)
    {
        int nCombatVlue = 0;
        int nTarCombatVlue = 0;
        // Stays -1 for an index outside the four named slots.
        int nIndexEquip = -1;
        if (nIndex == (int)GemData.BottomIndex.Gem_Necklace)
        {
            nIndexEquip = (int)Protocol.EquipPackType.Equip_Jewelry1;
        }
        else if (nIndex == (int)GemData.BottomIndex.Gem_Ring)
        {
            nIndexEquip = (int)Protocol.EquipPackType.Equip_Jewelry2;
        }
        else if (nIndex == (int)GemData.BottomIndex.Gem_Amulet)
        {
            nIndexEquip = (int)Protocol.EquipPackType.Equip_Jewelry3;
        }
        else if (nIndex == (int)GemData.BottomIndex.Gem_Jade)
        {
            nIndexEquip = (int)Protocol.EquipPackType.Equip_Jewelry4;
        }


        if (GameManager.PlayerDataPool != null)
        {
            for (int gemInex = (int)GemData.GemIndex.Gem_Index_0; gemInex < (int)GemData.GemIndex.Gem_Count; ++gemInex)
            {
                nCombatVlue += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, nIndexEquip, gemInex);
                nTarCombatVlue += GemData.GetGemAllCombatValue(m_TarGemData, nIndexEquip, gemInex);
            }
        }

        return nCombatVlue >= nTarCombatVlue && nCombatVlue > 0;
    }

    /// <summary>
    /// The player's own items open the Info tooltip; null or invalid items are ignored.
    /// </summary>
    public void Click_Self_Equip(Games.Item.Item item)
    {
        if (item != null && item.IsValid())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.Info);
        }
    }

    // 点击查看排行
    public void ClickShowRank()
    {
    }

    // 去达到战力
    public void ClickGoTo()
    {
    }
}
