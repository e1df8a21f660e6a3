using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;

namespace Games.Item
{
    /// <summary>
    /// What an item is worth to the main player: whether it fits, what it replaces on the
    /// equipment bar, its combat value for the player's profession and its gem priority.
    /// </summary>
    public partial class Item
    {
        private static int MainPlayerProfession
        {
            get { return null != ObjManager.MainPlayer ? ObjManager.MainPlayer.Profession : -1; }
        }

        /// <summary>The main player's level and profession meet the item's requirements.</summary>
        public bool IsFitForPlayer()
        {
            if (null == ObjManager.MainPlayer)
            {
                return false;
            }
            if (ObjManager.MainPlayer.Level < GetMinLevelRequire())
            {
                return false;
            }
            int nProfession = GetProfessionRequire();
            return nProfession == -1 || nProfession == ObjManager.MainPlayer.Profession;
        }

        /// <summary>Equipment the equipment bar takes (IsOpenEquip) that fits the main player.</summary>
        public bool IsCanEquip()
        {
            Tab_EquipAttr attr = EquipAttr;
            return null != attr && attr.IsOpenEquip >= 0 && IsFitForPlayer();
        }

        /// <summary>What the main player wears on the slot this equipment goes on.</summary>
        public Item GetCurEquip()
        {
            int nSlot = GetEquipPackIndex();
            if (nSlot < 0 || null == GameManager.PlayerDataPool)
            {
                return null;
            }
            return GameManager.PlayerDataPool.EquipPack.GetItem(nSlot);
        }

        /// <summary>The item is the one worn on its slot.</summary>
        public bool IsEquiped()
        {
            Item curEquip = GetCurEquip();
            return null != curEquip && curEquip.IsValid() && curEquip.Guid == Guid;
        }

        /// <summary>Equipment on a slot that takes gems.</summary>
        public bool CanPutGem()
        {
            return IsEquipMent() && GemData.GetSlotGemType(GetEquipPackIndex()) > 0;
        }

        /// <summary>Kind of perfusion attributes the equipment takes (EquipPerfusionAttrId.AttrType): that of its slot.</summary>
        public int GetPAtype()
        {
            return GemData.GetSlotGemType(GetEquipPackIndex());
        }

        public string GetProfessionRequireStr()
        {
            int nProfession = GetProfessionRequire();
            return nProfession == -1 ? string.Empty : Utils.GetProfessionName(nProfession);
        }

        #region 战力
        /// <summary>Refine table row of the equipment, the row of its RefineId.</summary>
        public int GetRefineId()
        {
            Tab_EquipAttr attr = EquipAttr;
            return null != attr ? attr.RefineId : -1;
        }

        /// <summary>Combat value of the base attributes only, for the main player's profession.</summary>
        public int GetNakedCombatVal()
        {
            float fValue = 0;
            int nProfession = MainPlayerProfession;
            for (int i = 0; i < (int)COMBATATTRTYPE.COMBATATTR_MAXNUM; i++)
            {
                int nAttr = GetMainAttr(i);
                if (nAttr > 0)
                {
                    fValue += Obj_Char.CalculateCombatValueByAttrType(i, nAttr, nProfession);
                }
            }
            return (int)fValue;
        }

        public int GetTalismanBloodCombatVal()
        {
            float fValue = 0;
            int nProfession = MainPlayerProfession;
            for (int i = 0; i < ItemTalismanAttr.BLOOD_ATTR_COUNT; i++)
            {
                if (TalismanAttr.TalismanBloodAttrType[i] >= 0 && TalismanAttr.TalismanBloodAttrValue[i] > 0)
                {
                    fValue += Obj_Char.CalculateCombatValueByAttrType(TalismanAttr.TalismanBloodAttrType[i], TalismanAttr.TalismanBloodAttrValue[i], nProfession);
                }
            }
            return (int)fValue;
        }

        /// <summary>
        /// Combat value of the whole item: the base attributes raised by the refine level, the
        /// random attributes and, for a talisman, its blood refine.
        /// </summary>
        public int GetCombatValue()
        {
            float fRefine = 0;
            Tab_RefineLevel refine = RefineLevel > 0 ? TableManager.GetRefineLevelByID(GetRefineId(), 0) : null;
            if (null != refine && RefineLevel - 1 < refine.getAddValueCount())
            {
                fRefine = refine.GetAddValuebyIndex(RefineLevel - 1);
            }
            float fValue = 0;
            int nProfession = MainPlayerProfession;
            for (int i = 0; i < (int)COMBATATTRTYPE.COMBATATTR_MAXNUM; i++)
            {
                int nAttr = GetMainAttr(i);
                if (nAttr > 0)
                {
                    fValue += Obj_Char.CalculateCombatValueByAttrType(i, (int)(nAttr * (1 + fRefine)), nProfession);
                }
            }
            for (int i = 0; i < RandAttr.Length; i++)
            {
                if (RandAttr[i].AttrId >= 0 && RandAttr[i].AttrVal > 0)
                {
                    fValue += Obj_Char.CalculateCombatValueByAttrType(RandAttr[i].AttrId, RandAttr[i].AttrVal, nProfession);
                }
            }
            return (int)fValue + GetTalismanBloodCombatVal();
        }

        /// <summary>Shows the up arrow when the equipment is worth more than what is worn on its slot.</summary>
        public void SetCombatValueArrow(UISprite arrow)
        {
            if (null == arrow)
            {
                return;
            }
            bool bUp = false;
            if (IsEquipMent() && !IsEquiped() && IsFitForPlayer())
            {
                Item curEquip = GetCurEquip();
                bUp = null == curEquip || !curEquip.IsValid() || GetCombatValue() > curEquip.GetCombatValue();
            }
            arrow.gameObject.SetActive(bUp);
        }
        #endregion

        #region 宝石
        /// <summary>How much the main player's profession wants the gem (GemAttr priority column), 0 for none.</summary>
        public int GetGemPriority()
        {
            Tab_GemAttr gem = TableManager.GetGemAttrByID(DataID, 0);
            int nProfession = MainPlayerProfession;
            if (null == gem || nProfession < 0 || nProfession >= gem.getPriorityCount())
            {
                return 0;
            }
            return gem.GetPrioritybyIndex(nProfession);
        }

        /// <summary>The gem is of the same attribute as the other gem and of a higher level.</summary>
        public bool IsBetterThanThisGem(int nGemId)
        {
            Tab_GemAttr gem = TableManager.GetGemAttrByID(DataID, 0);
            Tab_GemAttr other = TableManager.GetGemAttrByID(nGemId, 0);
            return null != gem && null != other && gem.AttrClass == other.AttrClass && gem.Level > other.Level;
        }
        #endregion
    }
}
