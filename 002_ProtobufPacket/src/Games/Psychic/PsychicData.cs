/*
 * Keeps the client's copy of the player's psychics in step with the server: each GC_PSYCHIC_*
 * handler rewrites the list, edits one entry found by Guid, or sets the unlocked slot, and then
 * refreshes the psychic window if it is open. A full sync clears the list and rebuilds it, while
 * the other packets only patch it. GetPsychicTotalRefixCombat reads the same list to total the
 * combat value of the equipped entries.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;
using ProtobufPacket;

namespace Games.Psychic
{
    /// <summary>
    /// The player's psychics (心法): every one owned, equipped in a total slot or in the bag, and
    /// the last total slot unlocked (CurSlot, -1 before the first).
    /// </summary>
    public class PsychicData
    {
        private List<Psychic> m_PsychicList = new List<Psychic>();
        private int m_CurSlot = -1;

        public List<Psychic> PsychicList { get { return m_PsychicList; } }
        public int CurSlot { get { return m_CurSlot; } }

        public void CleanUp()
        {
            m_PsychicList.Clear();
            m_CurSlot = -1;
        }

        public Psychic GetPsychic(ulong guid)
        {
            // Find returns the first match or null. Entries with a negative DataId are skipped, so
            // they cannot be found by Guid.
            return m_PsychicList.Find(delegate(Psychic p) { return p.IsValid() && p.Guid == guid; });
        }

        private void AddPsychic(ulong guid, int nDataId, int nTotalSlot, int nExp)
        {
            // This is an update-or-append. A Guid already held has its row, slot and exp
            // overwritten; otherwise a new entry is appended. An entry held with a negative DataId
            // is not found here, so the same Guid is appended a second time.
            Psychic psychic = GetPsychic(guid);
            if (null == psychic)
            {
                psychic = new Psychic();
                psychic.Guid = guid;
                m_PsychicList.Add(psychic);
            }
            psychic.DataId = nDataId;
            psychic.TotalSlot = nTotalSlot;
            psychic.Exp = nExp;
        }

        /// <summary>Combat value of the equipped psychics' attributes for the main player's profession.</summary>
        public int GetPsychicTotalRefixCombat()
        {
            // With no main player, -1 is passed as the profession to the combat calculation.
            int nProfession = null != ObjManager.MainPlayer ? ObjManager.MainPlayer.Profession : -1;
            float fValue = 0;
            for (int i = 0; i < m_PsychicList.Count; i++)
            {
                // Only valid entries in a slot count. Bag entries have TotalSlot -1 and are
                // skipped.
                if (!m_PsychicList[i].IsValid() || m_PsychicList[i].TotalSlot < 0)
                {
                    continue;
                }
                Tab_PsychicAttr attr = TableManager.GetPsychicAttrByID(m_PsychicList[i].DataId, 0);
                if (null == attr)
                {
                    continue;
                }
                // The twenty attribute columns of the row are each turned into combat value and
                // summed as floats.
                fValue += GetAttrCombat(COMBATATTRTYPE.MAXHP, attr.MaxHP, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.MAXMP, attr.MaxMP, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.ATTACK, attr.Attack, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.DEFENSE, attr.Defense, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.HIT, attr.Hit, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.DODGE, attr.Dodge, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.CRITICAL, attr.Critical, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.DECRITICAL, attr.Decritical, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.CRIDAMAGEADD, attr.CritDamageAdd, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.CRIDAMAGEDEC, attr.CritDamageDec, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.DIZZYATTACK, attr.DizzyAttack, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.DIZZYDEF, attr.DizzyDef, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.CHARMATTACK, attr.CharmAttack, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.CHARMDEF, attr.CharmDef, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.LETHARGYATTACK, attr.LethargyAttack, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.LETHARGYDEF, attr.LethargyDef, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.HALTATTCAK, attr.HaltAttack, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.HALTDEF, attr.HaltDef, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.ALLDEBUFFATTACK, attr.AllDebuffAtt, nProfession);
                fValue += GetAttrCombat(COMBATATTRTYPE.ALLDEBUFFDEF, attr.AllDebuffDef, nProfession);
            }
            // The cast truncates toward zero, so 123.9 becomes 123.
            return (int)fValue;
        }

        private static float GetAttrCombat(COMBATATTRTYPE attr, int nValue, int nProfession)
        {
            // Zero or negative attribute values give 0 without calling the calculator.
            return nValue > 0 ? Obj_Char.CalculateCombatValueByAttrType((int)attr, nValue, nProfession) : 0;
        }

        #region 协议
        public void HandlePacket(GC_PSYCHIC_SYNC packet)
        {
            // Clearing first makes the sync authoritative: any psychic missing from the packet is
            // dropped.
            m_PsychicList.Clear();
            for (int i = 0; i < packet.Guid.Count; i++)
            {
                // The packet carries parallel lists indexed like Guid. A shorter list gives
                // defaults: with 3 Guids and 2 DataIds, the third psychic gets DataId -1 and so is
                // invalid.
                AddPsychic(packet.Guid[i],
                           i < packet.DataId.Count ? packet.DataId[i] : -1,
                           i < packet.TotalSlot.Count ? packet.TotalSlot[i] : -1,
                           i < packet.Exp.Count ? packet.Exp[i] : 0);
            }
            // CurSlot falls back to -1 when the packet leaves it out.
            m_CurSlot = packet.has_CurSlot ? packet.CurSlot : -1;
            OnPsychicChanged();
        }

        /// <summary>A psychic gained; the role view shows its red dot.</summary>
        public void HandlePacket(GC_PSYCHIC_ADD packet)
        {
            // A missing TotalSlot places the new psychic in the bag.
            AddPsychic(packet.Guid, packet.DataId, packet.has_TotalSlot ? packet.TotalSlot : -1, packet.Exp);
            GameManager.PlayerDataPool.ShowPsychicRed = true;
            OnPsychicChanged();
        }

        /// <summary>A psychic made from pieces.</summary>
        public void HandlePacket(GC_PSYCHIC_PIECE packet)
        {
            // A psychic made from pieces always starts in the bag.
            AddPsychic(packet.Guid, packet.DataId, -1, packet.Exp);
            GameManager.PlayerDataPool.ShowPsychicRed = true;
            OnPsychicChanged();
        }

        /// <summary>A psychic put in a total slot; one already there goes back to the bag.</summary>
        public void HandlePacket(GC_PSYCHIC_EQUIP packet)
        {
            Psychic psychic = GetPsychic(packet.Guid);
            if (null == psychic)
            {
                return;
            }
            // Every entry in the target slot goes back to the bag before the move, including the
            // moved psychic itself, so each slot ends with only this one.
            for (int i = 0; i < m_PsychicList.Count; i++)
            {
                if (m_PsychicList[i].TotalSlot == packet.TotalSlot)
                {
                    m_PsychicList[i].TotalSlot = -1;
                }
            }
            psychic.TotalSlot = packet.TotalSlot;
            OnPsychicChanged();
        }

        public void HandlePacket(GC_PSYCHIC_UNEQUIP packet)
        {
            // An unknown Guid is ignored and the window is not refreshed.
            Psychic psychic = GetPsychic(packet.Guid);
            if (null != psychic)
            {
                psychic.TotalSlot = -1;
                OnPsychicChanged();
            }
        }

        /// <summary>A psychic broken down into pieces: it is gone.</summary>
        public void HandlePacket(GC_PSYCHIC_EXCHANGEPIECE packet)
        {
            // This removes every entry with the Guid, including invalid ones that GetPsychic would
            // skip. The window refreshes only if something was removed.
            if (m_PsychicList.RemoveAll(delegate(Psychic p) { return p.Guid == packet.Guid; }) > 0)
            {
                OnPsychicChanged();
            }
        }

        public void HandlePacket(GC_PSYCHIC_SLOTUNLOCK packet)
        {
            // The server's value is taken as is, with no check that it grows.
            m_CurSlot = packet.CurSlot;
            OnPsychicChanged();
        }

        /// <summary>A psychic levelled up: its row becomes the next level's (DataId) and its exp is kept.</summary>
        public void HandlePacket(GC_PSYCHIC_LEVELUP packet)
        {
            Psychic psychic = GetPsychic(packet.Guid);
            if (null == psychic)
            {
                return;
            }
            // Without DataId the row stays the same and only the exp changes.
            if (packet.has_DataId)
            {
                psychic.DataId = packet.DataId;
            }
            psychic.Exp = packet.Exp;
            OnPsychicChanged();
        }

        private static void OnPsychicChanged()
        {
            // The window is refreshed only while it exists; both the slot view and the list are
            // redrawn.
            if (null != PsychicWindow.Instance())
            {
                PsychicWindow.Instance().UpdateSlots();
                PsychicWindow.Instance().UpdatePsychicList();
            }
        }
        #endregion
    }
}
