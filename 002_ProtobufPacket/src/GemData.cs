/*
 * Tracks the main player's socketed gems in two flat arrays of 44 entries (11 equipment slots by 4
 * sockets), each indexed as slot*4+socket. Static helpers read the gem, compound, set,
 * slot-consume and shop tables to describe, rate and place gems. CleanUp must run before any
 * accessor, because a default struct holds null arrays; it marks every socket empty with id -1 and
 * slot level 0. HandleUpdatePacket copies server lists in through SetGemId and then refreshes the
 * gem panels. The helpers reach the player's gem state through GameManager.PlayerDataPool.GemData,
 * the backpack and the main player's level and profession. Combat ratings clamp slot levels with
 * CalcRealLevelByGemSlotLevel before converting attributes through Obj_Char.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.Table;
using Games.Item;
using Games.GlobeDefine;
using Games.LogicObj;
using ProtobufPacket;

/// <summary>
/// Only two array references are stored, so both arrays stay null until CleanUp or the GemId and
/// GemSlotLevel setters assign them.
/// </summary>
public struct GemData
{
    /// <summary>
    /// GetSlotGemType returns the plain ints 1 and 2, which match ATTACK and DEFENSE here, and 0,
    /// which matches INVALID.
    /// </summary>
    public enum GemType
    {
        INVALID,
        ATTACK,
        DEFENSE
    }

    /// <summary>
    /// The four jewellery slots in the power-up tips panel, in the order of Protocol.EquipPackType
    /// Equip_Jewelry1..4; GEM_COUNT is their number.
    /// </summary>
    public enum BottomIndex
    {
        Gem_Necklace = 0,
        Gem_Ring = 1,
        Gem_Amulet = 2,
        Gem_Jade = 3,
        GEM_COUNT = 4,
    }

    /// <summary>
    /// Sockets of one equipment slot (4, as CONSTVALUE.SIZE counts them).
    /// </summary>
    public enum GemIndex
    {
        Gem_Index_0 = 0,
        Gem_Index_4 = 4,
        Gem_Count = 4,
    }

    private enum CONSTVALUE
    {
        /// <summary>
        /// Length of both flat arrays: 11 equipment slots times 4 sockets. This matches the bounds
        /// every accessor checks before indexing.
        /// </summary>
        SIZE = 4 * 11
    }

    /// <summary>
    /// Gem id per socket at slot*4+socket; -1 marks an empty socket after CleanUp.
    /// </summary>
    private int[] m_GemId;
    /// <summary>
    /// Slot upgrade level per socket, with the same layout as m_GemId; 0 after CleanUp.
    /// </summary>
    private int[] m_GemSlotLevel;

    /// <summary>
    /// 宝石开孔是否开启
    /// </summary>
    public static bool IsGemIndexLevelOpen(int equipSlot, int index)
    {
        // Returns false when no main player exists. Otherwise the socket is open once the player's
        // level reaches its table level, e.g. level 40 opens a socket whose limit is 40.
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (player != null && GetGemOpenLevelByIndex(equipSlot, index) <= player.Level)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 宝石孔是否全部为空
    /// </summary>
    public static bool IsGemIndexAllEmpty(int index)
    {
        // Checks one socket index on each of the 11 equipment slots. An out-of-range index makes
        // GetGemId return -1 everywhere, so such an index counts as all empty.
        for (int i = 0; i < 11; i++)
        {
            int gemId = GameManager.PlayerDataPool.GemData.GetGemId(i, index);
            if (gemId != -1)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 获取宝石孔开启等级
    /// </summary>
    public static int GetGemOpenLevelByIndex(int equipSlot, int index)
    {
        // Limit rows are numbered from 1, so socket 0 reads row 1.
        Tab_GemOpenLimit gemOpenLimit = TableManager.GetGemOpenLimitByID(index + 1, 0);
        if (gemOpenLimit != null)
        {
            switch ((EquipPackSlot)equipSlot)
            {
                case EquipPackSlot.Slot_WEAPON:
                    return gemOpenLimit.WeaponOpenLevel;
                case EquipPackSlot.Slot_HAT:
                    return gemOpenLimit.HatOpenLevel;
                case EquipPackSlot.Slot_ARMOR:
                    return gemOpenLimit.ArmorOpenLevel;
                case EquipPackSlot.Slot_PANTS:
                    return gemOpenLimit.PantsOpenLevel;
                case EquipPackSlot.Slot_GLOVE:
                    return gemOpenLimit.GloveOpenLevel;
                case EquipPackSlot.Slot_SHOES:
                    return gemOpenLimit.ShoesOpenLevel;
                case EquipPackSlot.Slot_RING:
                    return gemOpenLimit.RingOpenLevel;
                case EquipPackSlot.Slot_NECKLACE:
                    return gemOpenLimit.NecklaceOpenLevel;
                case EquipPackSlot.Slot_AMULET:
                    return gemOpenLimit.AmuletOpenLevel;
                case EquipPackSlot.Slot_JADE:
                    return gemOpenLimit.JadeOpenLevel;
            }
        }
        // Reached when the row is missing or the slot is none of the ten listed, such as
        // Slot_TALISMAN. Such sockets then open only at this level.
        return GlobeVar.SAMSARA_2_MAX_LEVEL;
    }

    /// <summary>
    /// Returns the gem's value for one attribute only when it is positive. A missing row, an
    /// unlisted attribute, or a zero or negative value all give 0.
    /// </summary>
    public static int GetGemAttrValue(COMBATATTRTYPE attr, int gemid)
    {
        Tab_GemAttr gem = TableManager.GetGemAttrByID(gemid, 0);
        if (gem != null)
        {
            switch (attr)
            {
                case COMBATATTRTYPE.MAXHP:
                    if (gem.MaxHp > 0)
                    {
                        return gem.MaxHp;
                    }
                    break;
                case COMBATATTRTYPE.MAXMP:
                    if (gem.MaxMP > 0)
                    {
                        return gem.MaxMP;
                    }
                    break;
                case COMBATATTRTYPE.MAXXP:
                    if (gem.MaxXP > 0)
                    {
                        return gem.MaxXP;
                    }
                    break;
                case COMBATATTRTYPE.HPRECOVER:
                    if (gem.HpRecover > 0)
                    {
                        return gem.HpRecover;
                    }
                    break;
                case COMBATATTRTYPE.MPRECOVER:
                    if (gem.MpRecover > 0)
                    {
                        return gem.MpRecover;
                    }
                    break;
                case COMBATATTRTYPE.ATTACK:
                    if (gem.Attack > 0)
                    {
                        return gem.Attack;
                    }
                    break;
                case COMBATATTRTYPE.DEFENSE:
                    if (gem.Defense > 0)
                    {
                        return gem.Defense;
                    }
                    break;
                case COMBATATTRTYPE.HIT:
                    if (gem.Hit > 0)
                    {
                        return gem.Hit;
                    }                    
                    break;
                case COMBATATTRTYPE.DODGE:
                    if (gem.Dodge > 0)
                    {
                        return gem.Dodge;
                    }
                    break;
                case COMBATATTRTYPE.CRITICAL:
                    if (gem.Critical > 0)
                    {
                        return gem.Critical;
                    }
                    break;
                case COMBATATTRTYPE.DECRITICAL:
                    if (gem.DeCritical > 0)
                    {
                        return gem.DeCritical;
                    }                    
                    break;
                case COMBATATTRTYPE.CRIDAMAGEADD:
                    if (gem.CritDamageAdd > 0)
                    {
                        return gem.CritDamageAdd;
                    }
                    break;
                case COMBATATTRTYPE.CRIDAMAGEDEC:
                    if (gem.CritDamageDec > 0)
                    {
                        return gem.CritDamageDec;
                    }
                    break;
                case COMBATATTRTYPE.DAMAGEINCVALUE:
                    if (gem.DamageIncValue > 0)
                    {
                        return gem.DamageIncValue;
                    }
                    break;
                case COMBATATTRTYPE.DAMAGEDECVALUE:
                    if (gem.DamageDecValue > 0)
                    {
                        return gem.DamageDecValue;
                    }
                    break;
                case COMBATATTRTYPE.MOVESPEED:
                    if (gem.MoveSpeed > 0)
                    {
                        return gem.MoveSpeed;
                    }
                    break;
                case COMBATATTRTYPE.ATTACKSPEED:
                    if (gem.AttackSpeed > 0)
                    {
                        return gem.AttackSpeed;
                    }                    
                    break;
                case COMBATATTRTYPE.DIZZYATTACK:
                    if (gem.DizzyAttack > 0)
                    {
                        return gem.DizzyAttack;
                    }
                    break;
                case COMBATATTRTYPE.CHARMATTACK:
                    if (gem.CharmAttack > 0)
                    {
                        return gem.CharmAttack;
                    }                    
                    break;
                case COMBATATTRTYPE.LETHARGYATTACK:
                    if (gem.LethargyAttack > 0)
                    {
                        return gem.LethargyAttack;
                    }
                    break;
                case COMBATATTRTYPE.HALTATTCAK:
                    if (gem.HaltAttack > 0)
                    {
                        return gem.HaltAttack;
                    }
                    break;
                case COMBATATTRTYPE.WEAKATTACK:
                    if (gem.WeakAttack > 0)
                    {
                        return gem.WeakAttack;
                    }                    
                    break;
                case COMBATATTRTYPE.DIZZYDEF:
                    if (gem.DizzyDef > 0)
                    {
                        return gem.DizzyDef;
                    }                    
                    break;
                case COMBATATTRTYPE.CHARMDEF:
                    if (gem.CharmDef > 0)
                    {
                        return gem.CharmDef;
                    }
                    break;
                case COMBATATTRTYPE.LETHARGYDEF:
                    if (gem.LethargyDef > 0)
                    {
                        return gem.LethargyDef;
                    }
                    break;
                case COMBATATTRTYPE.HALTDEF:
                    if (gem.HaltDef > 0)
                    {
                        return gem.HaltDef;
                    }
                    break;
                case COMBATATTRTYPE.WEAKDEF:
                    if (gem.WeakDef > 0)
                    {
                        return gem.WeakDef;
                    }
                    break;
                case COMBATATTRTYPE.ALLDEBUFFATTACK:
                    if (gem.AllDebuffAttack > 0)
                    {
                        return gem.AllDebuffAttack;
                    }
                    break;
                case COMBATATTRTYPE.ALLDEBUFFDEF:
                    if (gem.AllDebuffDef > 0)
                    {
                        return gem.AllDebuffDef;
                    }
                    break;
            }
        }
        return 0;
    }

    public static string GetGemAttrString(int gemId)
    {
        // Scans attribute types 0 to 28 in enum order and formats only the first positive one. A
        // gem with two attributes therefore shows just the lower-numbered one; e.g. Attack 120
        // gives the localized name followed by +120.
        for (int i = 0; i < 29 && i < GlobeVar.CombatAttrDic.Length; i++)
        {
            int temp = GetGemAttrValue((COMBATATTRTYPE)i, gemId);
            if (temp > 0)
            {
                string strName = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[i]);
                string str = string.Format("{0} +{1}", strName, temp);
                return str;
            }
        }
        return string.Empty;
    }

    public static string GetGemAndSlotAttrString(int nGemId, int nGemSlotLevel)
    {
        // An unknown gem id yields an empty string before any scan.
        Tab_GemAttr gem = TableManager.GetGemAttrByID(nGemId, 0);
        if (gem == null)
        {
            return string.Empty;
        }
        for (int i = 0; i < 29 && i < GlobeVar.CombatAttrDic.Length; i++)
        {
            int temp = GetGemAttrValue((COMBATATTRTYPE)i, nGemId);
            if (temp > 0)
            {
                string strName = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[i]);
                string strTemp = string.Empty;
                // The slot level must lie in 1..getSlotLevelCount and its raw table entry must be
                // positive. The bonus shown after the base value then comes from
                // GetGemSlotAttrValueByLevel, which caps the level at the gem's own Level. For
                // example, a gem of Level 3 at slot level 5 checks entry 4 but shows entry 2.
                if (nGemSlotLevel > 0 && nGemSlotLevel <= gem.getSlotLevelCount())
                {
                    int nSlotIncTemp = gem.GetSlotLevelbyIndex(nGemSlotLevel - 1);
                    if (nSlotIncTemp > 0)
                    {
                        strTemp = string.Format("{0} +{1}", strName, (temp + "[086A05FF](+" + GetGemSlotAttrValueByLevel(gem, nGemSlotLevel) + ")"));
                        return strTemp;
                    }
                }
                // Without a usable slot bonus, the plain "name +value" form is returned.
                strTemp = string.Format("{0} +{1}", strName, temp);
                return strTemp;
            }
        }
        return string.Empty;
    }

    public static bool TryGetGemAttrNameAndValueById(int nGemId, out string nName, out int nValue)
    {
        // Outputs are reset first, so a false result leaves an empty name and 0.
        nName = string.Empty;
        nValue = 0;
        // Uses the same first-positive scan over types 0 to 28 as GetGemAttrString.
        for (int i = 0; i < 29 && i < GlobeVar.CombatAttrDic.Length; i++)
        {
            int temp = GetGemAttrValue((COMBATATTRTYPE)i, nGemId);
            if (temp > 0)
            {
                nName = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[i]);
                nValue = temp;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 背包里是否有可替换的宝石
    /// </summary>
    public static bool HasGemFitForSlot(int equipSlot)
    {
        // Matches only by the slot's gem type and stops at the first valid gem item anywhere in
        // the backpack.
        int gemType = GetSlotGemType(equipSlot);
        ItemPack pack = GameManager.PlayerDataPool.BackPack;
        for (int i = 0; i < pack.ContainerSize; ++i)
        {
            Item item = pack.GetItem(i);
            if (item != null && item.IsValid())
            {
                if (item.IsGem() && item.GetGemType() == gemType)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取宝石的装备战力
    /// </summary>
    public static int GetGemCombatValue(int gemId, int gemSlotValue = 0)
    {
        // -1 is used when there is no main player and is passed unchanged to the combat
        // conversion.
        int iPro = -1;
        if (ObjManager.MainPlayer != null)
        {
            iPro = ObjManager.MainPlayer.Profession;
        }
        float combatValue = 0;
        for (int i = 0; i < 29; ++i)
        {
            int value = GetGemAttrValue((COMBATATTRTYPE)i, gemId);
            if (value > 0)
            {
                // With slot levelup enabled, the same slot bonus is added to every positive
                // attribute before conversion, e.g. Attack 100 with bonus 20 is rated as 120.
                if (GlobeVar._GameConfig.m_IsOpenGemSlotLevelup)
                {
                    combatValue += Obj_Char.CalculateCombatValueByAttrType(i, value + gemSlotValue, iPro);
                }
                else
                {
                    combatValue += Obj_Char.CalculateCombatValueByAttrType(i, value, iPro);
                }
            }
        }

        // The float sum is truncated toward zero.
        return (int)combatValue;
    }

    /// <summary>
    /// 宝石总战力
    /// </summary>
    public static int GetGemAllCombatValue(GemData nGemData, int nEquipSlot, int nIndex)
    {
        // Returns 0 for an empty socket or any id without a gem row.
        int nGemId = nGemData.GetGemId(nEquipSlot, nIndex);
        Tab_GemAttr tabGemAttr = TableManager.GetGemAttrByID(nGemId, 0);
        if (tabGemAttr == null)
        {
            return 0;
        }

        //查看宝石的槽位等级是否有效
        int nSlotLevel = nGemData.GetGemSlotLevel(nEquipSlot, nIndex);
        //计算实际的宝石等级
        nSlotLevel = CalcRealLevelByGemSlotLevel(tabGemAttr, nSlotLevel);

        //得到槽位对应的属性加成
        int nSlotValue = GetGemSlotAttrValueByLevel(tabGemAttr, nSlotLevel);
        //获取总战力
        return GetGemCombatValue(nGemId, nSlotValue);
    }

    /// <summary>
    /// 宝石槽位实际属性值
    /// </summary>
    public static int GetGemSlotRealAttrValue(GemData nGemData, int nEquipSlot, int nIndex)
    {
        // This row lookup only serves the early return; the overload below repeats it and does the
        // clamping.
        int nGemId = nGemData.GetGemId(nEquipSlot, nIndex);
        Tab_GemAttr tabGemAttr = TableManager.GetGemAttrByID(nGemId, 0);
        if (tabGemAttr == null)
        {
            return 0;
        }
        int nSlotLevel = nGemData.GetGemSlotLevel(nEquipSlot, nIndex);

        return GetGemSlotRealAttrValue(nGemId, nSlotLevel);
    }

    /// <summary>
    /// 宝石槽位实际属性值
    /// </summary>
    public static int GetGemSlotRealAttrValue(int nGemId, int nGemSlotLevel)
    {
        // An unknown id gives 0.
        Tab_GemAttr tabGemAttr = TableManager.GetGemAttrByID(nGemId, 0);
        if (tabGemAttr == null)
        {
            return 0;
        }
        //查看宝石的槽位等级是否有效
        int nSlotLevel = nGemSlotLevel;
        //计算实际的宝石等级
        nSlotLevel = CalcRealLevelByGemSlotLevel(tabGemAttr, nSlotLevel);

        // The slot level is clamped here, and GetGemSlotAttrValueByLevel clamps it again, which
        // leaves an already clamped value unchanged.
        return GetGemSlotAttrValueByLevel(tabGemAttr, nSlotLevel);
    }

    /// <summary>
    /// 获取宝石套装属性的装备战力
    /// </summary>
    public static int GetGemSetCombatValue(int equipSlot)
    {
        int iPro = -1;
        if (ObjManager.MainPlayer != null)
        {
            iPro = ObjManager.MainPlayer.Profession;
        }
        float combatValue = 0;
        // Nothing is added unless gem sets are enabled in the game config.
        if (GlobeVar._GameConfig.m_bIsOpenGemSet)
        {
            Tab_GemSetAttr gemAttr3 = null;
            int gemLevel3 = 0;
            Tab_GemSetAttr gemAttr4 = null;
            int gemLevel4 = 0;

            // Each table entry is judged by its first row only. For this slot, a row qualifies
            // when at least GemNum socketed gems reach its GemLevel. The highest qualifying
            // GemLevel is kept separately for 3-gem and 4-gem rows. Rows with other GemNum values
            // are ignored, and a level equal to the one already kept does not replace it.
            foreach (KeyValuePair<int, List<Tab_GemSetAttr>> pair in TableManager.GetGemSetAttr())
            {
                if (pair.Value.Count > 0 && pair.Value[0].EquipSlot == equipSlot)
                {
                    int gemCount = GemCountGreaterLevel(equipSlot, pair.Value[0].GemLevel);
                    if (gemCount >= pair.Value[0].GemNum)
                    {
                        if (pair.Value[0].GemNum == 3)
                        {
                            if (pair.Value[0].GemLevel > gemLevel3)
                            {
                                gemAttr3 = pair.Value[0];
                                gemLevel3 = pair.Value[0].GemLevel;
                            }
                        }
                        else if (pair.Value[0].GemNum == 4)
                        {
                            if (pair.Value[0].GemLevel > gemLevel4)
                            {
                                gemAttr4 = pair.Value[0];
                                gemLevel4 = pair.Value[0].GemLevel;
                            }
                        }
                    }
                }
            }

            // The best 3-gem and best 4-gem sets both add their bonuses. For example, sockets at
            // levels 5,5,5,2 can satisfy a 3-gem row at level 5 and a 4-gem row at level 2
            // together. Negative attribute types and non-positive values are skipped.
            if (gemAttr3 != null)
            {
                for (int i = 0; i < gemAttr3.getAttrTypeCount(); ++i)
                {
                    int nAttrType = gemAttr3.GetAttrTypebyIndex(i);
                    int nValue = gemAttr3.GetAttrValuebyIndex(i);
                    if (nAttrType >= 0 && nValue > 0)
                    {
                        combatValue += Obj_Char.CalculateCombatValueByAttrType(nAttrType, nValue, iPro);
                    }
                }
            }
            if (gemAttr4 != null)
            {
                for (int i = 0; i < gemAttr4.getAttrTypeCount(); ++i)
                {
                    int nAttrType = gemAttr4.GetAttrTypebyIndex(i);
                    int nValue = gemAttr4.GetAttrValuebyIndex(i);
                    if (nAttrType >= 0 && nValue > 0)
                    {
                        combatValue += Obj_Char.CalculateCombatValueByAttrType(nAttrType, nValue, iPro);
                    }
                }
            }
        }
        return (int)combatValue;
    }

    /// <summary>
    /// 根据装备孔索引取得对应的宝石孔类型
    /// </summary>
    public static int GetSlotGemType(int equipSlot)
    {
        // Weapon, glove, shoes, ring and necklace give 1; hat, armor, pants, amulet and jade give
        // 2; anything else gives 0. These ints are compared against Item.GetGemType.
        switch ((EquipPackSlot)equipSlot)
        {
            case EquipPackSlot.Slot_WEAPON:
            case EquipPackSlot.Slot_GLOVE:
            case EquipPackSlot.Slot_SHOES:
            case EquipPackSlot.Slot_RING:
            case EquipPackSlot.Slot_NECKLACE:
                return 1;
            case EquipPackSlot.Slot_HAT:
            case EquipPackSlot.Slot_ARMOR:
            case EquipPackSlot.Slot_PANTS:
            case EquipPackSlot.Slot_AMULET:
            case EquipPackSlot.Slot_JADE:
                return 2;
            case EquipPackSlot.Slot_TALISMAN:
            default:
                return 0;
        }
    }

    /// <summary>
    /// 判断宝石是否可以镶嵌，返回可以镶嵌的孔的索引
    /// </summary>
    public static bool IsBetterThanSlot(Item item, ref int equipSlot, ref int gemSlot)
    {
        // Only a valid gem item is considered. The ref outputs are written at every open socket
        // visited, so after a false return they hold the last socket checked, or stay unchanged if
        // none was open.
        if (item == null || !item.IsValid() || !item.IsGem())
        {
            return false;
        }
        GemData gemData = GameManager.PlayerDataPool.GemData;

        // The first pass looks for an open empty socket, on a slot of matching type, whose slot
        // holds no gem of the same AttrClass. It runs over all ten equipment indices before any
        // replacement is considered, so an empty socket is always preferred.
        for (int equipIndex = 0; equipIndex < 10; ++equipIndex)
        {
            // Equipment indices 0..9 are mapped to slot numbers through GemLogic before any socket
            // lookup.
            int equipSlotType = GemLogic.GetEquipPackSlot(equipIndex);
            if (GetSlotGemType(equipSlotType) != item.GetGemType())
            {
                continue;
            }
            for (int gemIndex = 0; gemIndex < 4; ++gemIndex)
            {
                if (!IsGemIndexLevelOpen(equipSlotType, gemIndex))
                {
                    continue;
                }
                int gemId = gemData.GetGemId(equipSlotType, gemIndex);
                equipSlot = equipSlotType;
                gemSlot = gemIndex;
                if (gemId == -1 && !HaveSameAttrGem(equipSlotType, item.DataID))
                {
                    return true;
                }
            }
        }

        // The second pass offers an occupied open socket whose gem this item beats according to
        // Item.IsBetterThanThisGem. The first such socket in slot-then-socket order is returned.
        for (int equipIndex = 0; equipIndex < 10; ++equipIndex)
        {
            int equipSlotType = GemLogic.GetEquipPackSlot(equipIndex);
            if (GetSlotGemType(equipSlotType) != item.GetGemType())
            {
                continue;
            }
            for (int gemIndex = 0; gemIndex < 4; ++gemIndex)
            {
                if (!IsGemIndexLevelOpen(equipSlotType, gemIndex))
                {
                    continue;
                }
                int gemId = gemData.GetGemId(equipSlotType, gemIndex);
                equipSlot = equipSlotType;
                gemSlot = gemIndex;
                if (gemId != -1 && item.IsBetterThanThisGem(gemId))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 判断已存在的宝石中是否有相同属性的
    /// </summary>
    public static bool HaveSameAttrGem(int equipSlot, int gemId)
    {
        // An unknown new gem gives false, and sockets whose id has no gem row are skipped.
        Tab_GemAttr newGemAttr = TableManager.GetGemAttrByID(gemId, 0);
        if (newGemAttr != null)
        {
            for (int i = 0; i < 4; ++i)
            {
                int gemIdTemp = GameManager.PlayerDataPool.GemData.GetGemId(equipSlot, i);
                Tab_GemAttr gemAttrTemp = TableManager.GetGemAttrByID(gemIdTemp, 0);
                if (gemAttrTemp != null)
                {
                    if (newGemAttr.AttrClass == gemAttrTemp.AttrClass)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 判断两个宝石是否属性相同
    /// </summary>
    public static bool IsSameAttrGem(int gemId1, int gemId2)
    {
        Tab_GemAttr gemAttr1 = TableManager.GetGemAttrByID(gemId1, 0);
        Tab_GemAttr gemAttr2 = TableManager.GetGemAttrByID(gemId2, 0);

        // Both ids must have rows, so two unknown ids are never treated as the same.
        if (gemAttr1 != null && gemAttr2 != null)
        {
            if (gemAttr1.AttrClass == gemAttr2.AttrClass)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 返回已镶嵌的同属性宝石等级不低于该宝石等级的孔的索引
    /// </summary>
    public static int GetGemIndexForLevelup(int equipSlot, int gemId)
    {
        // Returns the first socket holding a gem of the same class whose level is at least that of
        // gemId, or -1 if there is none.
        for (int i = 0; i < 4; ++i)
        {
            int gemIdTemp = GameManager.PlayerDataPool.GemData.GetGemId(equipSlot, i);
            if (gemIdTemp != -1 && IsSameAttrGem(gemIdTemp, gemId) && GetGemLevel(gemIdTemp) >= GetGemLevel(gemId))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 判断宝石是否能够作为材料
    /// </summary>
    public static bool IsMaterialFitForLevelup(int gemId)
    {
        // True if any of the 11 equipment slots has such a socket.
        for (int i = 0; i < 11; ++i)
        {
            if (GetGemIndexForLevelup(i, gemId) >= 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获取宝石当前等级
    /// </summary>
    public static int GetGemLevel(int gemId)
    {
        Tab_GemAttr gemAttr = TableManager.GetGemAttrByID(gemId, 0);
        if (gemAttr != null)
        {
            return gemAttr.Level;
        }
        // -1 for ids without a row.
        return -1;
    }

    /// <summary>
    /// 获取升级后宝石的ID
    /// </summary>
    public static int GetNextLevelGemId(int gemId)
    {
        Tab_GemAttr gemAttr = TableManager.GetGemAttrByID(gemId, 0);
        if (gemAttr != null)
        {
            // Reads each entry's first row and returns the first one, in enumeration order, with
            // the next Level and the same AttrClass. Returns -1 when the gem is unknown or no row
            // at the next level exists.
            foreach (KeyValuePair<int, List<Tab_GemAttr>> pair in TableManager.GetGemAttr())
            {
                if (pair.Value[0].Level == gemAttr.Level + 1 && pair.Value[0].AttrClass == gemAttr.AttrClass)
                {
                    return pair.Value[0].Id;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// 根据宝石属性和宝石等级获取宝石id
    /// </summary>
    public static int GetGemIdByAttrAndLevel(int attrClass, int level)
    {
        // Same first-row scan, matching an exact level and class; -1 when nothing matches.
        foreach (KeyValuePair<int, List<Tab_GemAttr>> pair in TableManager.GetGemAttr())
        {
            if (pair.Value[0].Level == level && pair.Value[0].AttrClass == attrClass)
            {
                return pair.Value[0].Id;
            }
        }
        return -1;
    }

    /// <summary>
    /// 根据低级宝石ID获得所需的数量
    /// </summary>
    public static int GetNeedNumByMaterialId(int gemId)
    {
        // Compound rows are keyed by the lower-level material gem, not by the product; 0 when no
        // row exists.
        Tab_GemCompound gemCompound = TableManager.GetGemCompoundByID(gemId, 0);
        if (gemCompound != null)
        {
            return gemCompound.NeedNum;
        }
        return 0;
    }

    /// <summary>
    /// 根据低级宝石ID获得所需的银币数量
    /// </summary>
    public static int GetNeedSCoinByMaterialId(int gemId)
    {
        // Reads the same compound row as GetNeedNumByMaterialId; 0 when it is missing.
        Tab_GemCompound gemCompound = TableManager.GetGemCompoundByID(gemId, 0);
        if (gemCompound != null)
        {
            return gemCompound.NeedSCoin;
        }
        return 0;
    }

    /// <summary>
    /// 判断宝石是否能在元宝商店购买
    /// </summary>
    public static bool IsSellInYBShop(int gemId, ref int price, ref int shopid, ref bool isbind)
    {
        // Takes the first shop row that sells this item in stacks of 1, and its outcome is final.
        // A row outside its sale window returns false without looking at later rows.
        foreach (KeyValuePair<int, List<Tab_YuanBaoShop>> pair in TableManager.GetYuanBaoShop())
        {
            Tab_YuanBaoShop shopData = pair.Value[0];
            if (shopData.IsSell == 1 && shopData.ItemId == gemId && shopData.Stack == 1)
            {
                // A zero SellStart or SellEnd leaves that side of the window open; both bounds are
                // compared against server time.
                if ((shopData.SellStart > 0 && Utils.GetServerDateTime() < Utils.GetNumeralDateTime(shopData.SellStart))
                    || (shopData.SellEnd > 0 && Utils.GetServerDateTime() > Utils.GetNumeralDateTime(shopData.SellEnd)))
                {
                    return false;
                }
                // Rows on tab 4 also need VIP enabled and a VIP level of at least VipLevelBuy.
                if (shopData.TabIndex == 4)
                {
                    if (!GlobeVar._GameConfig.m_bOpenVip)
                    {
                        return false;
                    }
                    if (GameManager.PlayerDataPool.GetVipLevel() < shopData.VipLevelBuy)
                    {
                        return false;
                    }
                }
                // The ref outputs are written only on success. Precious rows are unbound, and the
                // discount replaces the list price when OnSale is 1.
                if (shopData.IsPrecious == 1)
                {
                    isbind = false;
                }
                else
                {
                    isbind = true;
                }
                if (shopData.OnSale == 1)
                {
                    price = shopData.Discount;
                }
                else
                {
                    price = shopData.Price;
                }
                shopid = shopData.Id;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获取相当于几个1级宝石
    /// </summary>
    public static int GetEquivalentLevel1GemNum(int gemId)
    {
        Tab_GemAttr gemAttr = TableManager.GetGemAttrByID(gemId, 0);
        if (gemAttr != null)
        {
            if (gemAttr.Level == 1)
            {
                return 1;
            }
            // Walks the compound chain from the level-1 gem of the same class, multiplying by
            // NeedNum at each step until the product is gemId. With 3 per step, level 1 to 2 gives
            // 3 and level 2 to 3 gives 9, so a level-3 gem counts as 9.
            int idTemp = GetGemIdByAttrAndLevel(gemAttr.AttrClass, 1);
            int nTempNum = 1;
            // Takes at most m_nMaxGemLevel steps. A missing level-1 gem or compound row stops
            // progress, and the method then ends with 0.
            for (int i = 0; i < GlobeVar._GameConfig.m_nMaxGemLevel; ++i)
            {
                if (idTemp != -1)
                {
                    Tab_GemCompound gemCompound = TableManager.GetGemCompoundByID(idTemp, 0);
                    if (gemCompound != null)
                    {
                        nTempNum = nTempNum * gemCompound.NeedNum;
                        if (gemCompound.ProductId == gemId)
                        {
                            return nTempNum;
                        }
                        idTemp = gemCompound.ProductId;
                    }
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// 获取一个可镶嵌的孔
    /// </summary>
    public static void GetSlotFitForGem(Item gemItem, ref int equipSlot, ref int gemIndex)
    {
        // Both outputs stay untouched for a null item or when no slot type matches.
        if (gemItem == null)
        {
            return;
        }
        for (int i = 0; i < 10; ++i)
        {
            int equipSlotType = GemLogic.GetEquipPackSlot(i);
            if (GetSlotGemType(equipSlotType) != gemItem.GetGemType())
            {
                continue;
            }
            // Each matching slot first resets the socket output to 0. Without any open empty
            // socket, the outputs therefore end on the last matching slot with socket 0. The first
            // open empty socket found returns at once.
            equipSlot = equipSlotType;
            gemIndex = 0;
            for (int j = 0; j < 4; ++j)
            {
                if (IsGemIndexLevelOpen(equipSlotType, j))
                {
                    if (GameManager.PlayerDataPool.GemData.GetGemId(equipSlotType, j) == -1)
                    {
                        gemIndex = j;
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 计算同阶宝石大于等于某阶的个数
    /// </summary>
    public static int GemCountGreaterLevel(int equipSlot, int gemLevel)
    {
        // Counts sockets on the slot whose gem row Level is at least gemLevel;
        // GetGemSetCombatValue compares this count with GemNum.
        int nCount = 0;
        for (int i = 0; i < 4; ++i)
        {
            int gemId = GameManager.PlayerDataPool.GemData.GetGemId(equipSlot, i);
            Tab_GemAttr gemAttr = TableManager.GetGemAttrByID(gemId, 0);
            if (gemAttr != null && gemAttr.Level >= gemLevel)
            {
                ++nCount;
            }
        }
        return nCount;
    }

    public void CleanUp()
    {
        // Replaces both arrays with new ones, so references obtained earlier keep the old
        // contents.
        GemId = new int[(int)CONSTVALUE.SIZE];
        for (int i = 0; i < (int)CONSTVALUE.SIZE; ++i)
            m_GemId[i] = -1;

        GemSlotLevel = new int[(int)CONSTVALUE.SIZE];
        for (int i = 0; i < (int)CONSTVALUE.SIZE; ++i)
            GemSlotLevel[i] = 0;
    }

    public int GetGemId(int EquipSlot, int Index)
    {
        if (EquipSlot < 0 || EquipSlot >= 11)
            return -1;
        if (Index < 0 || Index >= 4)
            return -1;


        // Flat index, e.g. slot 2 socket 3 maps to 11. Out-of-range coordinates return -1, the
        // same as an empty socket.
        int inx = EquipSlot * 4 + Index;
        if (inx >= 0 && inx < (int)CONSTVALUE.SIZE)
            return m_GemId[inx];
        return -1;
    }

    public bool SetGemId(int EquipSlot, int Index, int Id, int GemSlotLevel = 0)
    {
        if (EquipSlot < 0 || EquipSlot >= 11)
            return false;
        if (Index < 0 || Index >= 4)
            return false;

        int inx = EquipSlot * 4 + Index;
        if (inx >= 0 && inx < (int)CONSTVALUE.SIZE)
        {
            // Also overwrites the slot level, which defaults to 0, so a call without a level
            // resets it.
            m_GemId[inx] = Id;
            SetGemSlotLevel(EquipSlot, Index, GemSlotLevel);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Exposes the array itself. A replacement needs at least SIZE entries, because the accessors
    /// check SIZE rather than the array's length.
    /// </summary>
    public int[] GemId
    {
        get { return m_GemId; }
        set { m_GemId = value; }
    }

    public int GetGemSlotLevel(int EquipSlot, int Index)
    {
        // Out-of-range coordinates read as slot level 0.
        if (EquipSlot < 0 || EquipSlot >= 11)
            return 0;
        if (Index < 0 || Index >= 4)
            return 0;

        int inx = EquipSlot * 4 + Index;
        if (inx >= 0 && inx < (int)CONSTVALUE.SIZE)
            return m_GemSlotLevel[inx];
        return 0;
    }

    /// <summary>
    /// Returns false without writing for out-of-range coordinates.
    /// </summary>
    public bool SetGemSlotLevel(int EquipSlot, int Index, int level)
    {
        if (EquipSlot < 0 || EquipSlot >= 11)
            return false;
        if (Index < 0 || Index >= 4)
            return false;

        int inx = EquipSlot * 4 + Index;
        if (inx >= 0 && inx < (int)CONSTVALUE.SIZE)
        {
            m_GemSlotLevel[inx] = level;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same direct exposure and length requirement as GemId.
    /// </summary>
    public int[] GemSlotLevel
    {
        get { return m_GemSlotLevel; }
        set { m_GemSlotLevel = value; }
    }


    /// <summary>
    /// 计算宝石镶嵌后实际等级
    /// </summary>
    public static int CalcRealLevelByGemSlotLevel(Tab_GemAttr nGemAttr, int nLevel)
    {
        // Returns the smaller of the gem's Level and nLevel when nLevel is in
        // 0..getSlotLevelCount, and 0 outside that range. For example, Level 4 at slot level 6
        // with 10 entries gives 4, while slot level 11 with 10 entries gives 0.
        if (nGemAttr == null)
        {
            return 0;
        }
        if (nLevel < 0 || nLevel > nGemAttr.getSlotLevelCount())
        {
            return 0;
        }
        return (nGemAttr.Level < nLevel) ? nGemAttr.Level : nLevel;
    }

    /// <summary>
    /// 计算宝石镶嵌实际等级
    /// </summary>
    public static int CalcRealLevelByGemSlotLevel(int nGemId, int nLevel)
    {
        Tab_GemAttr tabGemAttr = TableManager.GetGemAttrByID(nGemId, 0);
        if (tabGemAttr == null)
        {
            return 0;
        }
        return CalcRealLevelByGemSlotLevel(tabGemAttr, nLevel);
    }

    /// <summary>
    /// 根据槽位等级获得加成值
    /// </summary>
    public static int GetGemSlotAttrValueByLevel(Tab_GemAttr nGemAttr, int nGemSlotLevel)
    {
        // A null row gives real level 0, so the table is only indexed for a positive level; level
        // 3 reads entry 2.
        int nRealLevel = CalcRealLevelByGemSlotLevel(nGemAttr, nGemSlotLevel);
        if (nRealLevel > 0)
        {
            return nGemAttr.GetSlotLevelbyIndex(nRealLevel - 1);
        }
        return 0;
    }

    /// <summary>
    /// 计算宝石槽位升级到指定等级所需花费,当前等级和目标等级
    /// </summary>
    public static int CalcCostGemSlotNextLevel(Tab_GemAttr nGemAttr, int nCurLv, int nNextLv)
    {
        // Returns 0 for a negative or non-increasing range, or for a target above the consume
        // table's count minus 1. Otherwise it sums ConsumeItemCount over rows cur..next-1,
        // skipping missing rows; e.g. 2 to 5 adds rows 2, 3 and 4.
        if (nCurLv < 0 || nCurLv >= nNextLv || nNextLv > TableManager.GetGemSlotConsume().Count - 1)
        {
            return 0;
        }
        int nTotalConsume = 0;
        for (int i = nCurLv; i < nNextLv; ++i)
        {
            Tab_GemSlotConsume consume = TableManager.GetGemSlotConsumeByID(i, 0);
            if (consume != null)
            {
                nTotalConsume += consume.ConsumeItemCount;
            }
        }
        return nTotalConsume;
    }

    /// <summary>
    /// 根据等级 和 最高等级 获取宝石槽位字符串
    /// </summary>
    public static string GetLevelNameByLevel(int level, int maxLevel)
    {
        // At maxLevel a fixed dictionary entry is returned; otherwise the level is formatted into
        // another dictionary pattern.
        if (level == maxLevel)
            return StrDictionary.GetDicByID(8619);
        return StrDictionary.GetClientDictionaryString("#{8618}", level);
    }

    /// <summary>
    /// 服务器更新之后的处理
    /// </summary>
    public void HandleUpdatePacket(GC_UPDATE_GEM_INFO packet)
    {
        if (packet == null)
        {
            return;
        }
        // The packet lists use the same slot*4+socket layout. Sockets past the end of the gemid
        // list keep their old values, and sockets past the end of a shorter gemslotlevel list get
        // level 0.
        int nGemCount = packet.gemid.Count;

        for (int equipSlot = 0; equipSlot < 11; equipSlot++)
        {
            for (int index = 0; index < 4; index++)
            {
                int inx = equipSlot * 4 + index;
                if (inx >= 0 && inx < nGemCount)
                {
                    int gemId = packet.gemid[inx];
                    int gemLevel = 0;
                    if(inx < packet.gemslotlevel.Count)
                    {
                        gemLevel = packet.gemslotlevel[inx];
                    }
                    SetGemId(equipSlot, index, gemId, gemLevel);
                }
            }
        }

        // Panels are refreshed only after every socket has been written, and the socket stored in
        // m_CurSelectGemIndex is selected again.
        if (GemLogic.Instance() != null)
        {
            GemLogic.Instance().UpdateEquipSlot();
            GemLogic.Instance().UpdateGemSlot();
            GemLogic.Instance().OnClickGemSlot(GemLogic.Instance().m_CurSelectGemIndex);
        }

        // The level-up panel, when present, reloads from the updated arrays as well.
        if (GemLevelUp.Instance() != null)
        {
            GemLevelUp.Instance().UpdateData();
        }
    }
}
