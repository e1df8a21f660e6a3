using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

namespace Games.Item
{
    /// <summary>
    /// What the tables say about an item (kind, requirements, what may be done with it, its
    /// equipment and gem attributes), and the item's dynamic data as the server sends it.
    /// </summary>
    public partial class Item
    {
        // Layout of _ITEM.dynamicdata: the fields below, then PERFUSION_ATTR_COUNT pairs
        // (attribute id, level), RAND_ATTR_COUNT pairs (attribute id, value), the talisman level
        // and BLOOD_ATTR_COUNT pairs (attribute type, value). A shorter list leaves the rest empty.
        public const int DYNAMIC_CANTRADETIME = 0;
        public const int DYNAMIC_HISTORYMAXREFINELEVEL = 1;
        public const int DYNAMIC_POLISHLEVEL = 2;
        public const int DYNAMIC_PERFUSION = 3;
        public const int DYNAMIC_RANDATTR = DYNAMIC_PERFUSION + PERFUSION_ATTR_COUNT * 2;
        public const int DYNAMIC_TALISMANLEVEL = DYNAMIC_RANDATTR + RAND_ATTR_COUNT * 2;
        public const int DYNAMIC_TALISMANBLOOD = DYNAMIC_TALISMANLEVEL + 1;

        // Kinds the ClassID/SubClassID columns use besides those in ItemDefine and ITEM_CLASS.
        public const int ITEM_CLASS_MEDIC = 4;          // 药品: sub class 1 HP, 2 MP
        public const int ITEM_SUBCLASS_HPDRUG = 1;
        public const int ITEM_SUBCLASS_MPDRUG = 2;
        public const int ITEM_CLASS_BOX = 5;            // 礼盒: sub class 1 fellow box
        public const int ITEM_SUBCLASS_FELLOWBOX = 1;

        private const string ATLAS_PATH = "Prefab/UI/Atlas/";
        private static Dictionary<string, UIAtlas> m_AtlasCache = new Dictionary<string, UIAtlas>();

        /// <summary>
        /// Reads the dynamic part of the server's item record (see DYNAMIC_*).
        /// </summary>
        public void SetDynamicData(List<int> data)
        {
            CanTradeTime = GetDynamic(data, DYNAMIC_CANTRADETIME, 0);
            HistoryMaxRefineLevel = GetDynamic(data, DYNAMIC_HISTORYMAXREFINELEVEL, 0);
            PolishLevel = GetDynamic(data, DYNAMIC_POLISHLEVEL, 0);
            for (int i = 0; i < PFAttr.Length; i++)
            {
                PFAttr[i].AttrId = GetDynamic(data, DYNAMIC_PERFUSION + i * 2, -1);
                PFAttr[i].CurLevel = GetDynamic(data, DYNAMIC_PERFUSION + i * 2 + 1, 0);
            }
            for (int i = 0; i < RandAttr.Length; i++)
            {
                RandAttr[i].AttrId = GetDynamic(data, DYNAMIC_RANDATTR + i * 2, -1);
                RandAttr[i].AttrVal = GetDynamic(data, DYNAMIC_RANDATTR + i * 2 + 1, 0);
            }
            TalismanAttr.TalismanLevel = GetDynamic(data, DYNAMIC_TALISMANLEVEL, 0);
            for (int i = 0; i < ItemTalismanAttr.BLOOD_ATTR_COUNT; i++)
            {
                TalismanAttr.TalismanBloodAttrType[i] = GetDynamic(data, DYNAMIC_TALISMANBLOOD + i * 2, -1);
                TalismanAttr.TalismanBloodAttrValue[i] = GetDynamic(data, DYNAMIC_TALISMANBLOOD + i * 2 + 1, 0);
            }
        }

        private static int GetDynamic(List<int> data, int nIndex, int nDefault)
        {
            return (null != data && nIndex < data.Count) ? data[nIndex] : nDefault;
        }

        #region 图标
        /// <summary>The atlas prefab of that name (loaded once), null when there is none.</summary>
        public static UIAtlas GetAtals(string atalsName)
        {
            if (string.IsNullOrEmpty(atalsName))
            {
                return null;
            }
            UIAtlas atlas;
            if (m_AtlasCache.TryGetValue(atalsName, out atlas) && null != atlas)
            {
                return atlas;
            }
            GameObject obj = AssetManager.LoadResource(ATLAS_PATH + atalsName) as GameObject;
            atlas = null != obj ? obj.GetComponent<UIAtlas>() : null;
            if (null != atlas)
            {
                m_AtlasCache[atalsName] = atlas;
            }
            return atlas;
        }

        public static void SetIcon(UISprite iconSprite, string atalsName, string iconName)
        {
            if (null == iconSprite)
            {
                return;
            }
            UIAtlas atlas = GetAtals(atalsName);
            if (null != atlas)
            {
                iconSprite.atlas = atlas;
                iconSprite.spriteName = iconName;
            }
        }

        public void SetIcon(UISprite iconSprite)
        {
            Tab_CommonItem tab = CommonItem;
            if (null != tab)
            {
                SetIcon(iconSprite, tab.Atlas, tab.Icon);
            }
        }
        #endregion

        #region 物品类别与限制
        /// <summary>Sub class inside the item class, -1 when the data id is not in the table.</summary>
        public int GetSubClass()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab ? tab.SubClassID : -1;
        }

        private bool IsKind(int nClass, int nSubClass)
        {
            return GetClass() == nClass && GetSubClass() == nSubClass;
        }

        public int GetMinLevelRequire()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab ? tab.Level : 0;
        }

        /// <summary>The item's level as its tips show it, the level it is made for.</summary>
        public int GetEquipLevel()
        {
            return GetMinLevelRequire();
        }

        /// <summary>The only profession that may use it, -1 for any.</summary>
        public int GetProfessionRequire()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab ? tab.Profession : -1;
        }

        /// <summary>0 never bound, 1 bound when picked up, 2 bound once equipped.</summary>
        public int GetBindType()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab ? tab.BindType : 0;
        }

        public bool CanThrow()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab && tab.CanThrow == 1;
        }

        public bool CanStorage()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab && tab.CanStorage == 1;
        }

        public bool CanUse()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab && tab.CanUse == 1;
        }

        public bool CanBatchUse()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab && tab.CanBatchUse == 1 && StackCount > 1;
        }

        /// <summary>The stall filter the item is sold under, -1 when it cannot go on a stall.</summary>
        public int GetStallID()
        {
            Tab_CommonItem tab = CommonItem;
            return null != tab ? tab.StallID : -1;
        }

        /// <summary>Only unbound items with a stall id can be put on a stall.</summary>
        public bool IsCanInStall()
        {
            return GetStallID() >= 0 && !Bind;
        }

        public bool IsHpDrug()
        {
            return IsKind(ITEM_CLASS_MEDIC, ITEM_SUBCLASS_HPDRUG);
        }

        public bool IsMpDrug()
        {
            return IsKind(ITEM_CLASS_MEDIC, ITEM_SUBCLASS_MPDRUG);
        }

        public bool IsFellowBox()
        {
            return IsKind(ITEM_CLASS_BOX, ITEM_SUBCLASS_FELLOWBOX);
        }

        public bool IsMountBox()
        {
            return GetClass() == (int)ItemDefine.ItemType.ITEM_TYPE_MOUNT_WARRANT;
        }

        /// <summary>A box that opens with a key (it has an OpenBoxKey row).</summary>
        public bool IsOpenBox()
        {
            foreach (KeyValuePair<int, List<Tab_OpenBoxKey>> pair in TableManager.GetOpenBoxKey())
            {
                foreach (Tab_OpenBoxKey key in pair.Value)
                {
                    if (key.BoxDataId == DataID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool IsPsychic()
        {
            return null != TableManager.GetPsychicAttrByID(DataID, 0);
        }

        public bool IsIllusionItem()
        {
            return null != TableManager.GetIllusionItemByID(DataID, 0);
        }

        /// <summary>A spirit card or a spirit fragment.</summary>
        public bool IsSpiritItem()
        {
            return IsKind((int)ITEM_CLASS.ITEM_CLASS_STUFF, (int)ITEM_SUBCLASS_STUFF.ITEM_SPIRITS)
                || IsKind((int)ITEM_CLASS.ITEM_CLASS_STUFF, (int)ITEM_SUBCLASS_STUFF.ITEM_FRAGMENT);
        }

        /// <summary>The spirit a spirit item stands for (first use parameter), -1 for other items.</summary>
        public int GetSpiritId()
        {
            if (!IsSpiritItem())
            {
                return -1;
            }
            Tab_UsableItem usable = TableManager.GetUsableItemByID(DataID, 0);
            return null != usable ? usable.UseParamA : -1;
        }

        /// <summary>The mount a talisman brings, or the one a mount warrant gives; -1 otherwise.</summary>
        public int GetMountId()
        {
            if (IsTalisman())
            {
                Tab_MagicWeaponItem talisman = TableManager.GetMagicWeaponItemByID(DataID, 0);
                return null != talisman ? talisman.MountId : -1;
            }
            if (IsMountBox())
            {
                Tab_UsableItem usable = TableManager.GetUsableItemByID(DataID, 0);
                return null != usable ? usable.UseParamA : -1;
            }
            return -1;
        }

        /// <summary>Made by a player's life skill: the maker's name is kept.</summary>
        public bool IsMadeByLiveSkill()
        {
            return !string.IsNullOrEmpty(MakerName);
        }

        public bool IsCanSellQianKunCoin()
        {
            return null != TableManager.GetQianKunItemByID(DataID, 0);
        }

        /// <summary>The stuff group of the QianKunDai formulas the item belongs to, -1 for none.</summary>
        public int GetQianKunDaiGroup()
        {
            foreach (KeyValuePair<int, List<Tab_QianKunDaiFormula>> pair in TableManager.GetQianKunDaiFormula())
            {
                foreach (Tab_QianKunDaiFormula formula in pair.Value)
                {
                    for (int i = 0; i < formula.getStuffGroupCount(); i++)
                    {
                        if (formula.GetStuffGroupbyIndex(i) == DataID)
                        {
                            return formula.GetStuffGroupbyIndex(i);
                        }
                    }
                }
            }
            return -1;
        }

        public bool IsQianKunDaiStuff()
        {
            return GetQianKunDaiGroup() >= 0;
        }
        #endregion

        #region 装备
        private Tab_EquipAttr EquipAttr
        {
            get { return IsEquipMent() ? TableManager.GetEquipAttrByID(DataID, 0) : null; }
        }

        /// <summary>The equipment bar slot (EquipPackSlot) the equipment goes on, -1 for other items.</summary>
        public int GetEquipPackIndex()
        {
            return IsEquipMent() ? GetSubClass() : -1;
        }

        public bool IsWeapon()
        {
            return GetEquipPackIndex() == (int)EquipPackSlot.Slot_WEAPON;
        }

        public bool IsTalisman()
        {
            return GetEquipPackIndex() == (int)EquipPackSlot.Slot_TALISMAN;
        }

        public bool CanRefine()
        {
            Tab_EquipAttr attr = EquipAttr;
            return null != attr && attr.RefineId > 0;
        }

        public bool CanPolish()
        {
            Tab_EquipAttr attr = EquipAttr;
            return null != attr && attr.PolishId > 0;
        }

        /// <summary>Equipment with an attached component (EquipAttr.Component), worth a few levels more when compared.</summary>
        public bool IsCalledAttach()
        {
            Tab_EquipAttr attr = EquipAttr;
            return null != attr && attr.Component > 0;
        }

        public int GetHistoryMaxRefineLevel()
        {
            return HistoryMaxRefineLevel;
        }

        public int GetPolishLevel()
        {
            return PolishLevel;
        }

        public int GetVisualId()
        {
            Tab_EquipAttr attr = EquipAttr;
            return null != attr ? attr.VisualId : -1;
        }

        /// <summary>A base attribute (COMBATATTRTYPE) of the equipment, 0 when it has none.</summary>
        public int GetMainAttr(int nAttrType)
        {
            Tab_EquipAttr attr = EquipAttr;
            if (null == attr)
            {
                return 0;
            }
            switch ((COMBATATTRTYPE)nAttrType)
            {
                case COMBATATTRTYPE.MAXHP: return attr.MaxHp;
                case COMBATATTRTYPE.MAXMP: return attr.MaxMP;
                case COMBATATTRTYPE.MAXXP: return attr.MaxXP;
                case COMBATATTRTYPE.HPRECOVER: return attr.HpRecover;
                case COMBATATTRTYPE.MPRECOVER: return attr.MpRecover;
                case COMBATATTRTYPE.ATTACK: return attr.Attack;
                case COMBATATTRTYPE.DEFENSE: return attr.Defense;
                case COMBATATTRTYPE.HIT: return attr.Hit;
                case COMBATATTRTYPE.DODGE: return attr.Dodge;
                case COMBATATTRTYPE.CRITICAL: return attr.Critical;
                case COMBATATTRTYPE.DECRITICAL: return attr.DeCritical;
                case COMBATATTRTYPE.CRIDAMAGEADD: return attr.CritDamageAdd;
                case COMBATATTRTYPE.CRIDAMAGEDEC: return attr.CritDamageDec;
                case COMBATATTRTYPE.DAMAGEINCVALUE: return attr.DamageIncValue;
                case COMBATATTRTYPE.DAMAGEDECVALUE: return attr.DamageDecValue;
                case COMBATATTRTYPE.MOVESPEED: return attr.MoveSpeed;
                case COMBATATTRTYPE.ATTACKSPEED: return attr.AttackSpeed;
                case COMBATATTRTYPE.DIZZYATTACK: return attr.DizzyAttack;
                case COMBATATTRTYPE.CHARMATTACK: return attr.CharmAttack;
                case COMBATATTRTYPE.LETHARGYATTACK: return attr.LethargyAttack;
                case COMBATATTRTYPE.HALTATTCAK: return attr.HaltAttack;
                case COMBATATTRTYPE.WEAKATTACK: return attr.WeakAttack;
                case COMBATATTRTYPE.DIZZYDEF: return attr.DizzyDef;
                case COMBATATTRTYPE.CHARMDEF: return attr.CharmDef;
                case COMBATATTRTYPE.LETHARGYDEF: return attr.LethargyDef;
                case COMBATATTRTYPE.HALTDEF: return attr.HaltDef;
                case COMBATATTRTYPE.WEAKDEF: return attr.WeakDef;
                case COMBATATTRTYPE.ALLDEBUFFATTACK: return attr.AllDebuffAttack;
                case COMBATATTRTYPE.ALLDEBUFFDEF: return attr.AllDebuffDef;
            }
            return 0;
        }

        /// <summary>Sum of the blood refine values of one attribute type on the talisman.</summary>
        public int GetTalismanBloodCombatAttr(int nAttrType)
        {
            int nValue = 0;
            for (int i = 0; i < ItemTalismanAttr.BLOOD_ATTR_COUNT; i++)
            {
                if (TalismanAttr.TalismanBloodAttrType[i] == nAttrType)
                {
                    nValue += TalismanAttr.TalismanBloodAttrValue[i];
                }
            }
            return nValue;
        }

        /// <summary>Colour tag of a +level: each three levels move one quality colour up.</summary>
        private static string GetLevelColor(int nLevel)
        {
            return ItemColorStr.GetItemColorStr(2 + (nLevel - 1) / 3);
        }

        public string GetRefineLevelColor()
        {
            return GetLevelColor(RefineLevel);
        }

        public string GetPolishLevelColor()
        {
            return GetLevelColor(PolishLevel);
        }

        private static readonly string[] m_QualityName = { "普通", "优秀", "精良", "史诗", "传说", "神器" };

        /// <summary>The quality's name in its colour.</summary>
        public string GetEquipQualityStr()
        {
            int nQuality = GetQuality();
            if (nQuality < 1 || nQuality > m_QualityName.Length)
            {
                return string.Empty;
            }
            return ItemColorStr.GetItemColorStr(nQuality) + m_QualityName[nQuality - 1];
        }
        #endregion

        #region 宝石
        public bool IsGem()
        {
            return IsKind((int)ITEM_CLASS.ITEM_CLASS_EQUIP, (int)ITEM_SUBCLASS_FRAG.ITEM_GEM);
        }

        /// <summary>Which slots take the gem (GemData.GetSlotGemType: 1 attack, 2 defence), 0 for none.</summary>
        public int GetGemType()
        {
            Tab_GemAttr gem = TableManager.GetGemAttrByID(DataID, 0);
            return null != gem ? gem.BaseClass : 0;
        }
        #endregion
    }
}
