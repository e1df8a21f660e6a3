/*
 * Builds the power-up tips panel that compares the player's gem setup with a target gem setup
 * taken from tables. The target row is chosen from the player's VIP level, level and current gem
 * combat value, which is summed over six equipment slots and four gem positions each. OnEnable
 * picks that row, builds six template items and a target GemData from it, then fills the target
 * and self halves of the panel. Static helpers also let other code ask whether the tab should be
 * shown and whether the target combat value is already reached.
 */
using UnityEngine;
using Games.Item;
using Games.Table;
using Games.GlobeDefine;
public class PowerUpTips_EquipGemLogic : UIControllerBase<PowerUpTips_EquipGemLogic>
{
    public UILabel m_needCombatLabel;
    public UILabel m_NoticeLabel;
    public UILabel m_TarDecLabel;
    public KnapsackItem[] m_TarKnapsackItems;
    public UILabel m_curCombatLabel;
    public UISprite m_combatSpri;
    public UILabel m_SelfDecLabel;
    public KnapsackItem[] m_MyKnapsackItems;
    public UISprite[] m_EnoughSpri;
    public UILabel[] m_EnoughLabel;
    private int m_nTarId;
    private GemData m_TarGemData;
    /// <summary>
    /// Template equipment for the target side, one entry per slot in the order weapon, hat, armor,
    /// pants, glove, shoes; filled by CreatTarGemData.
    /// </summary>
    private Item[] m_TarItem = new Item[6];
    public GemData TarGemData
    {
        get { return m_TarGemData; }
        set { m_TarGemData = value; }
    }
    void Awake()
    {
        // Registers this component as the instance held by the UIControllerBase singleton.
        SetInstance(this);
    }
    void OnEnable()
    {
        // Order matters here: CreatTarGemData and both update methods read m_nTarId, and
        // UpdateSelfInfo compares slots against m_TarGemData through IsSoltEnough, so the target
        // data must be built before it runs.
        m_nTarId = GetCurTarId();
        CreatTarGemData();
        UpdateTarInfo();
        UpdateSelfInfo();
    }
    public void BuildEquipFromTable(ref Item item, int nEquipId)
    {
        // On any early return the item keeps whatever state it had; a freshly created Item is then
        // shown as an empty cell by UpdateTarInfo if it is not valid.
        if (null == ObjManager.MainPlayer)
            return;
        if (item == null)
            return;
        
        Tab_PowerUpTipsEquip pTabEquip = TableManager.GetPowerUpTipsEquipByID(nEquipId, 0);
        if (pTabEquip == null)
        {
            return;
        }

        item.DataID = pTabEquip.DataId;
        item.RefineLevel = pTabEquip.RefineLv;

        // Old perfusion attributes are cleared, then every PFAttr entry is replaced with a new
        // attribute whose id and level come from the table column of the same index.
        item.ClearPerfusionAttr();
        for (int dwi = 0; dwi < item.PFAttr.Length; dwi++)
        {
            PerfusionAttr kPF = new PerfusionAttr();
            kPF.AttrId = pTabEquip.GetPerfusionbyIndex(dwi);
            kPF.CurLevel = pTabEquip.GetPerfusionLvbyIndex(dwi);
            item.PFAttr[dwi] = kPF;
        }
    }
    void CreatTarGemData()
    {
        if (null != ObjManager.MainPlayer)
        {
            Tab_PowerUpTipsEquipGemAll pTabGemAll = TableManager.GetPowerUpTipsEquipGemAllByID(m_nTarId, 0);
            
            if (pTabGemAll != null)
            {
                // The profession value is used as the column index, so each profession can point
                // at its own gem template row.
                int nGemId = pTabGemAll.GetTypeGemIdbyIndex(ObjManager.MainPlayer.Profession);
                Tab_PowerUpTipsEquipGem pTabGem = TableManager.GetPowerUpTipsEquipGemByID(nGemId, 0);
            
                if (pTabGem != null)
                {
                    for(int i=0;i<m_TarItem.Length;i++)
                    {
                        // Indices 0 to 5 map to weapon, hat, armor, pants, glove and shoes; an
                        // index outside that range would keep -1 and get no table row.
                        int nEquipId = -1;
                        if(i==0)
                        {
                            nEquipId = pTabGem.WeaponId;
                        }
                        else if(i==1)
                        {
                            nEquipId = pTabGem.HatId;
                        }
                        else if(i==2)
                        {
                            nEquipId = pTabGem.ArmorId;
                        }
                        else if(i==3)
                        {
                            nEquipId = pTabGem.PantsId;
                        }
                        else if(i==4)
                        {
                            nEquipId = pTabGem.GloveId;
                        }
                        else if(i==5)
                        {
                            nEquipId = pTabGem.ShoesId;
                        }
                        m_TarItem[i] = new Item();
                        BuildEquipFromTable(ref m_TarItem[i],nEquipId);
                    }

                    // Existing target gems are cleared so that only the table's gems remain before
                    // the loop below fills them.
                    m_TarGemData.CleanUp();

                    // Fills four gem positions for each of the six slots, using the same slot
                    // numbering 0 to 5 as the items above; the last argument is passed as 0 for
                    // every gem.
                    for(int j=0;j<4;j++)
                    {   
                        m_TarGemData.SetGemId(0,j,pTabGem.GetWeaponGemDataIdbyIndex(j),0);
                        m_TarGemData.SetGemId(1,j,pTabGem.GetHatGemDataIdbyIndex(j),0);
                        m_TarGemData.SetGemId(2,j,pTabGem.GetArmorGemDataIdbyIndex(j),0);
                        m_TarGemData.SetGemId(3,j,pTabGem.GetPantsGemDataIdbyIndex(j),0);
                        m_TarGemData.SetGemId(4,j,pTabGem.GetGloveGemDataIdbyIndex(j),0);
                        m_TarGemData.SetGemId(5,j,pTabGem.GetShoesGemDataIdbyIndex(j),0);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Returns the Id of the first table entry, in enumeration order, whose first row has VIP,
    /// level and combat ranges that all contain the player's values, with both bounds inclusive.
    /// For example, a player at level 40 with combat 3000 matches a row with levels 30 to 50 and
    /// combat 2000 to 5000. Returns -1 when there is no main player or no row matches.
    /// </summary>
    static int GetCurTarId()
    {
        int nCurCombat = GetCurCombatVaule();
        if (null != ObjManager.MainPlayer)
        {
            foreach (var iter in TableManager.GetPowerUpTipsEquipGemAll())
            {
                if (null != iter.Value && null != iter.Value[0])
                {
                    if (iter.Value[0].MinVip <= ObjManager.MainPlayer.VipLevel && 
                        iter.Value[0].MaxVip >= ObjManager.MainPlayer.VipLevel &&
                        iter.Value[0].MinLevel <= ObjManager.MainPlayer.Level && 
                        iter.Value[0].MaxLevel >= ObjManager.MainPlayer.Level &&
                        iter.Value[0].TypeCombatValueMin <= nCurCombat &&
                        iter.Value[0].TypeCombatValueMax >= nCurCombat)
                    {
                        return iter.Value[0].Id;
                    }
                }
            }
        }
        return -1;
    }
    public static bool IsReachPower()
    {
        int nTarId = GetCurTarId();
        int nCurCombat = GetCurCombatVaule();
        Tab_PowerUpTipsEquipGemAll pTab = TableManager.GetPowerUpTipsEquipGemAllByID(nTarId, 0);
        // Reached when the target value is at most the current one: target 5000 and current 5000
        // gives true. An unmatched id of -1 finds no row and gives false.
        if (pTab != null && pTab.TargetCombatValue <= nCurCombat)
            return true;
        return false;
    }
    public static bool IsShowTab()
    {
        // The tab opens only at or above the configured gem opening level, and only when a target
        // row exists for the player.
        if (null != ObjManager.MainPlayer && 
            ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_OpenEquipGemLevel)
        {
            int nTarId = GetCurTarId();
            Tab_PowerUpTipsEquipGemAll pTab = TableManager.GetPowerUpTipsEquipGemAllByID(nTarId, 0);
            if(pTab != null && pTab.MinLevel <= ObjManager.MainPlayer.Level)
                return true;
        }
        return false;
    }
    static int GetCurCombatVaule()
    {
        // Adds the gem combat value of all 24 gem positions (six slots times four gems) and then a
        // set bonus for each of the six slots. Stays 0 when there is no player data pool.
        int nCurCombat = 0;
        if (null != GameManager.PlayerDataPool)
        {
            for (int i = 0; i < 4; i++ )
            {
                nCurCombat += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, 0, i);
                nCurCombat += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, 1, i);
                nCurCombat += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, 2, i);
                nCurCombat += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, 3, i);
                nCurCombat += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, 4, i);
                nCurCombat += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, 5, i);
            }

            nCurCombat += GemData.GetGemSetCombatValue(0);
            nCurCombat += GemData.GetGemSetCombatValue(1);
            nCurCombat += GemData.GetGemSetCombatValue(2);
            nCurCombat += GemData.GetGemSetCombatValue(3);
            nCurCombat += GemData.GetGemSetCombatValue(4);
            nCurCombat += GemData.GetGemSetCombatValue(5);
        }
        return nCurCombat;
    }
    void UpdateTarInfo()
    {
        Tab_PowerUpTipsEquipGemAll pTab = TableManager.GetPowerUpTipsEquipGemAllByID(m_nTarId, 0);
        if (pTab == null)
        {
            return;
        }
        else
        {
            m_needCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6550}", pTab.TargetCombatValue);

            // The notice text is left empty while the target is still at or above the current
            // value; the dictionary notice shows only once the current value is higher.
            if (pTab.TargetCombatValue >= GetCurCombatVaule())
                m_NoticeLabel.text = string.Empty;
            else
                m_NoticeLabel.text = StrDictionary.GetClientDictionaryString("#{6556}");

            m_TarDecLabel.text = pTab.TargetDec;

            // Stops at the shorter of the two arrays, so extra UI cells or extra items are
            // ignored.
            for (int i = 0; i < m_TarKnapsackItems.Length && i < m_TarItem.Length; i++)
            {
                if (null != m_TarItem[i] && null != m_TarKnapsackItems[i])
                {
                    if (m_TarItem[i].IsValid())
                    {
                        // Valid template items open a tooltip in PowerUpTemplate mode when
                        // clicked; invalid ones render as empty cells.
                        m_TarKnapsackItems[i].Init_Item(m_TarItem[i], new KnapsackItem.Click(Click_Template_Equip), false, string.Empty, false, false, false);
                    }
                    else
                    {
                        m_TarKnapsackItems[i].Init_Empty();
                    }
                }
            }
        }
    }
    public void Click_Template_Equip(Item item)
    {
        if (item != null && item.IsValid())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.PowerUpTemplate);
        }
    }
    void UpdateSelfInfo()
    {
        m_SelfDecLabel.text = StrDictionary.GetClientDictionaryString("#{6557}");
        Tab_PowerUpTipsEquipGemAll pTab = TableManager.GetPowerUpTipsEquipGemAllByID(m_nTarId, 0);
        if (pTab == null)
        {
            return;
        }
        else
        {
            for (int i = 0; i < m_MyKnapsackItems.Length; i++)
			{
                // Converts the cell index into the equip pack slot, using the same order as the
                // target items so that both rows line up.
                int nEquipSolt = -1;
                if(i==0)
                {
                    nEquipSolt = (int)EnumSoltAssignment.SA_Weapon;
                }
                else if(i==1)
                {
                    nEquipSolt = (int)EnumSoltAssignment.SA_Hat;
                }
                else if(i==2)
                {
                    nEquipSolt = (int)EnumSoltAssignment.SA_Armor;
                }
                else if(i==3)
                {
                    nEquipSolt = (int)EnumSoltAssignment.SA_Pants;
                }
                else if(i==4)
                {
                    nEquipSolt = (int)EnumSoltAssignment.SA_Glove;
                }
                else if(i==5)
                {
                    nEquipSolt = (int)EnumSoltAssignment.SA_Shoes;
                }
                
                Item item = GameManager.PlayerDataPool.EquipPack.GetItem(nEquipSolt);
                // A null item leaves that cell as it was; only a non-null but invalid item is
                // reset to empty.
                if(item != null)
                {
                    if (item.IsValid())
                    {
                        m_MyKnapsackItems[i].Init_Item(item, new KnapsackItem.Click(Click_Self_Equip), false, string.Empty, false, false, false);
                    }
                    else
                    {
                        m_MyKnapsackItems[i].Init_Empty();
                    }
                }
			}

            int nCurCombat = GetCurCombatVaule();
            m_curCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6544}",nCurCombat);
            // Equal values take the decline sprite, because only a strictly higher current value
            // shows rise.
            if(nCurCombat > pTab.TargetCombatValue)
            {
                m_combatSpri.spriteName = "rise";
            }
            else
            {
                m_combatSpri.spriteName = "decline";
            }

            for (int i = 0; i < m_EnoughLabel.Length && i < m_EnoughSpri.Length; i++)
            {
                if (IsSoltEnough(i))
                {
                    m_EnoughSpri[i].spriteName = "23";
                    m_EnoughLabel[i].text = "[3E1803FF]" + StrDictionary.GetClientDictionaryString("#{6555}");
                }
                else
                {
                    m_EnoughSpri[i].spriteName = "113";
                    m_EnoughLabel[i].text = "[FF4141FF]" + StrDictionary.GetClientDictionaryString("#{6554}");
                }
            }

        }
    }
    /// <summary>
    /// Sums the four gem positions of one slot for the player and for the target and compares the
    /// totals. For example, self 120 against target 100 is enough, and self 0 against target 0 is
    /// not, because the player's total must also be above zero. When there is no player data pool
    /// both totals stay 0 and the result is false.
    /// </summary>
    bool IsSoltEnough(int nIndex)
    {
        int nSelfCombat = 0;
        int nTarCombat = 0;
        
        int nEquipSolt = -1;
        if(nIndex==0)
        {
            nEquipSolt = (int)EnumSoltAssignment.SA_Weapon;
        }
        else if(nIndex==1)
        {
            nEquipSolt = (int)EnumSoltAssignment.SA_Hat;
        }
        else if(nIndex==2)
        {
            nEquipSolt = (int)EnumSoltAssignment.SA_Armor;
        }
        else if(nIndex==3)
        {
            nEquipSolt = (int)EnumSoltAssignment.SA_Pants;
        }
        else if(nIndex==4)
        {
            nEquipSolt = (int)EnumSoltAssignment.SA_Glove;
        }
        else if(nIndex==5)
        {
            nEquipSolt = (int)EnumSoltAssignment.SA_Shoes;
        }
        if (null != GameManager.PlayerDataPool)
        {
            for (int i = 0; i < 4; i++)
            {
                nSelfCombat += GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, nEquipSolt, i);
                nTarCombat += GemData.GetGemAllCombatValue(m_TarGemData, nEquipSolt, i);
            }
        }

        return (nSelfCombat >= nTarCombat) && (nSelfCombat > 0);
    }
    public void Click_Self_Equip(Item item)
    {
        // Uses the Info tooltip mode for the player's own gear, unlike the template mode used for
        // target items.
        if (item != null && item.IsValid())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.Info);
        }
    }
}
