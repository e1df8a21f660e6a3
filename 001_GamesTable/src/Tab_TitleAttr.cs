/*
 * Holds one row of the TitleAttr table: an Id, then twenty whole-number stats, each with a float
 * Per counterpart. LoadTable gives TableManager.ReaderPList the file path and SerializableTable as
 * the per-row callback. That callback checks for 42 cells, parses each stat with ConvertToInt32
 * and each Per value with ConvertToSingle at the column given by _ID, and appends the instance to
 * the list for the row's key. Every field is private and set only in SerializableTable, so the
 * getters return fixed values after loading.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_TitleAttr
    {
        private const string TAB_FILE_DATA = "Table/TitleAttr.txt";

        /// <summary>
        /// Fields are sorted by name, not by column, so each int stat sits beside its float Per
        /// partner here. In the file the ints fill columns 2 to 21 and the Per values fill columns
        /// 22 to 41.
        /// </summary>
        private int m_AllDebuffAtt;
        /// <summary>
        /// Per fields are floats read twenty columns after their int partner. For example,
        /// m_AllDebuffAtt comes from column 20 and m_AllDebuffAttPer from column 40.
        /// </summary>
        private float m_AllDebuffAttPer;
        private int m_AllDebuffDef;
        private float m_AllDebuffDefPer;
        private int m_Attack;
        private float m_AttackPer;
        /// <summary>
        /// Charm, Dizzy, Halt and Lethargy each come as an Attack and a Def pair. In the file all
        /// four Attack columns (12 to 15) come before all four Def columns (16 to 19).
        /// </summary>
        private int m_CharmAttack;
        private float m_CharmAttackPer;
        private int m_CharmDef;
        private float m_CharmDefPer;
        /// <summary>
        /// CritDamageAdd is column 10 and CritDamageDec is column 11, placed just after Critical
        /// (8) and Decritical (9).
        /// </summary>
        private int m_CritDamageAdd;
        private float m_CritDamageAddPer;
        private int m_CritDamageDec;
        private float m_CritDamageDecPer;
        private int m_Critical;
        private float m_CriticalPer;
        private int m_Decritical;
        private float m_DecriticalPer;
        private int m_Defense;
        private float m_DefensePer;
        private int m_DizzyAttack;
        private float m_DizzyAttackPer;
        private int m_DizzyDef;
        private float m_DizzyDefPer;
        private int m_Dodge;
        private float m_DodgePer;
        private int m_HaltAttack;
        private float m_HaltAttackPer;
        private int m_HaltDef;
        private float m_HaltDefPer;
        private int m_Hit;
        private float m_HitPer;
        /// <summary>
        /// Id comes from column 0. It is the only parsed value outside the two twenty-column stat
        /// blocks.
        /// </summary>
        private int m_Id;
        private int m_LethargyAttack;
        private float m_LethargyAttackPer;
        private int m_LethargyDef;
        private float m_LethargyDefPer;
        /// <summary>
        /// MaxHP (column 2) and MaxMP (column 3) open the int block, and their Per partners open
        /// the float block at 22 and 23.
        /// </summary>
        private int m_MaxHP;
        private float m_MaxHPPer;
        private int m_MaxMP;
        private float m_MaxMPPer;

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }


        /// <summary>
        /// Getters only read the stored field. No setter exists, so code outside this class cannot
        /// change a loaded row.
        /// </summary>
        public int AllDebuffAtt
        {
            get
            {
                return this.m_AllDebuffAtt;
            }
        }

        public float AllDebuffAttPer
        {
            get
            {
                return this.m_AllDebuffAttPer;
            }
        }

        public int AllDebuffDef
        {
            get
            {
                return this.m_AllDebuffDef;
            }
        }

        public float AllDebuffDefPer
        {
            get
            {
                return this.m_AllDebuffDefPer;
            }
        }

        public int Attack
        {
            get
            {
                return this.m_Attack;
            }
        }

        public float AttackPer
        {
            get
            {
                return this.m_AttackPer;
            }
        }

        public int CharmAttack
        {
            get
            {
                return this.m_CharmAttack;
            }
        }

        public float CharmAttackPer
        {
            get
            {
                return this.m_CharmAttackPer;
            }
        }

        public int CharmDef
        {
            get
            {
                return this.m_CharmDef;
            }
        }

        public float CharmDefPer
        {
            get
            {
                return this.m_CharmDefPer;
            }
        }

        public int CritDamageAdd
        {
            get
            {
                return this.m_CritDamageAdd;
            }
        }

        public float CritDamageAddPer
        {
            get
            {
                return this.m_CritDamageAddPer;
            }
        }

        public int CritDamageDec
        {
            get
            {
                return this.m_CritDamageDec;
            }
        }

        public float CritDamageDecPer
        {
            get
            {
                return this.m_CritDamageDecPer;
            }
        }

        public int Critical
        {
            get
            {
                return this.m_Critical;
            }
        }

        public float CriticalPer
        {
            get
            {
                return this.m_CriticalPer;
            }
        }

        public int Decritical
        {
            get
            {
                return this.m_Decritical;
            }
        }

        public float DecriticalPer
        {
            get
            {
                return this.m_DecriticalPer;
            }
        }

        public int Defense
        {
            get
            {
                return this.m_Defense;
            }
        }

        public float DefensePer
        {
            get
            {
                return this.m_DefensePer;
            }
        }

        public int DizzyAttack
        {
            get
            {
                return this.m_DizzyAttack;
            }
        }

        public float DizzyAttackPer
        {
            get
            {
                return this.m_DizzyAttackPer;
            }
        }

        public int DizzyDef
        {
            get
            {
                return this.m_DizzyDef;
            }
        }

        public float DizzyDefPer
        {
            get
            {
                return this.m_DizzyDefPer;
            }
        }

        public int Dodge
        {
            get
            {
                return this.m_Dodge;
            }
        }

        public float DodgePer
        {
            get
            {
                return this.m_DodgePer;
            }
        }

        public int HaltAttack
        {
            get
            {
                return this.m_HaltAttack;
            }
        }

        public float HaltAttackPer
        {
            get
            {
                return this.m_HaltAttackPer;
            }
        }

        public int HaltDef
        {
            get
            {
                return this.m_HaltDef;
            }
        }

        public float HaltDefPer
        {
            get
            {
                return this.m_HaltDefPer;
            }
        }

        public int Hit
        {
            get
            {
                return this.m_Hit;
            }
        }

        public float HitPer
        {
            get
            {
                return this.m_HitPer;
            }
        }

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public int LethargyAttack
        {
            get
            {
                return this.m_LethargyAttack;
            }
        }

        public float LethargyAttackPer
        {
            get
            {
                return this.m_LethargyAttackPer;
            }
        }

        public int LethargyDef
        {
            get
            {
                return this.m_LethargyDef;
            }
        }

        public float LethargyDefPer
        {
            get
            {
                return this.m_LethargyDefPer;
            }
        }

        public int MaxHP
        {
            get
            {
                return this.m_MaxHP;
            }
        }

        public float MaxHPPer
        {
            get
            {
                return this.m_MaxHPPer;
            }
        }

        public int MaxMP
        {
            get
            {
                return this.m_MaxMP;
            }
        }

        public float MaxMPPer
        {
            get
            {
                return this.m_MaxMPPer;
            }
        }

        /// <summary>
        /// Returns true when the reader succeeds and otherwise throws a TableException with the
        /// file path, so checking the return value for false never catches a failure.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_TitleAttr.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // 42 cells are required: column 0, the unread column 1, twenty int columns and twenty
            // float columns. This equals _ID.MAX_RECORD. A shorter or longer row throws before any
            // cell is parsed, and the literal has to change together with the enum.
            if (((int)valuesList.Length) != 42)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }

            // Assignments run in field-name order, not column order, so each line's cell comes
            // only from its _ID member. Swapping two same-typed members such as ID_HIT (6) and
            // ID_DODGE (7) would quietly swap which cells fill those fields.
            Tab_TitleAttr value = new Tab_TitleAttr();
            // Each int stat and its Per partner read cells twenty apart. Here ID_ALLDEBUFFATT is
            // 20 and ID_ALLDEBUFFATTPER is 40, and the int line always uses ConvertToInt32 while
            // the Per line uses ConvertToSingle.
            value.m_AllDebuffAtt = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ALLDEBUFFATT]);
            value.m_AllDebuffAttPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ALLDEBUFFATTPER]);
            value.m_AllDebuffDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ALLDEBUFFDEF]);
            value.m_AllDebuffDefPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ALLDEBUFFDEFPER]);
            value.m_Attack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTACK]);
            value.m_AttackPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ATTACKPER]);
            value.m_CharmAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CHARMATTACK]);
            value.m_CharmAttackPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_CHARMATTACKPER]);
            value.m_CharmDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CHARMDEF]);
            value.m_CharmDefPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_CHARMDEFPER]);
            value.m_CritDamageAdd = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CRITDAMAGEADD]);
            value.m_CritDamageAddPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_CRITDAMAGEADDPER]);
            value.m_CritDamageDec = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CRITDAMAGEDEC]);
            value.m_CritDamageDecPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_CRITDAMAGEDECPER]);
            // Critical (column 8) and Decritical (column 9) pair with CriticalPer (28) and
            // DecriticalPer (29), keeping the same twenty-column gap as every other pair.
            value.m_Critical = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CRITICAL]);
            value.m_CriticalPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_CRITICALPER]);
            value.m_Decritical = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DECRITICAL]);
            value.m_DecriticalPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_DECRITICALPER]);
            value.m_Defense = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DEFENSE]);
            value.m_DefensePer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_DEFENSEPER]);
            value.m_DizzyAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DIZZYATTACK]);
            value.m_DizzyAttackPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_DIZZYATTACKPER]);
            value.m_DizzyDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DIZZYDEF]);
            value.m_DizzyDefPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_DIZZYDEFPER]);
            value.m_Dodge = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DODGE]);
            value.m_DodgePer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_DODGEPER]);
            value.m_HaltAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HALTATTACK]);
            value.m_HaltAttackPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HALTATTACKPER]);
            value.m_HaltDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HALTDEF]);
            value.m_HaltDefPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HALTDEFPER]);
            value.m_Hit = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HIT]);
            value.m_HitPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITPER]);
            // Id is assigned mid-list only because assignments follow field names; its cell is
            // still column 0.
            value.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            value.m_LethargyAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LETHARGYATTACK]);
            value.m_LethargyAttackPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_LETHARGYATTACKPER]);
            value.m_LethargyDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LETHARGYDEF]);
            value.m_LethargyDefPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_LETHARGYDEFPER]);
            value.m_MaxHP = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXHP]);
            value.m_MaxHPPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_MAXHPPER]);
            value.m_MaxMP = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXMP]);
            value.m_MaxMPPer = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_MAXMPPER]);
            // The key comes from the reader. Rows sharing a key collect in one list in arrival
            // order instead of replacing one another.
            if (_hash.ContainsKey(skey))
            {
                List<object> list = _hash[skey];
                list.Add(value);
            }
            else
            {
                List<object> list = new List<object>();
                list.Add(value);
                _hash.Add(skey, list);
            }
        }
        private enum _ID
        {
            INVLAID_INDEX = -1,
            /// <summary>
            /// Column 0 is the Id and column 1 has no member. ID_MAXHP is therefore pinned to 2,
            /// and each member after it counts up by one.
            /// </summary>
            ID_ID = 0,
            /// <summary>
            /// Int stat block: from 2 (MAXHP) through 21 (ALLDEBUFFDEF), twenty columns in this
            /// order.
            /// </summary>
            ID_MAXHP = 2,
            ID_MAXMP,
            ID_ATTACK,
            ID_DEFENSE,
            ID_HIT,
            ID_DODGE,
            ID_CRITICAL,
            ID_DECRITICAL,
            ID_CRITDAMAGEADD,
            ID_CRITDAMAGEDEC,
            ID_DIZZYATTACK,
            ID_CHARMATTACK,
            ID_LETHARGYATTACK,
            ID_HALTATTACK,
            ID_DIZZYDEF,
            ID_CHARMDEF,
            ID_LETHARGYDEF,
            ID_HALTDEF,
            ID_ALLDEBUFFATT,
            ID_ALLDEBUFFDEF,
            /// <summary>
            /// Per block: from 22 (MAXHPPER) through 41 (ALLDEBUFFDEFPER), in the same order as the
            /// int block. A stat at column k has its Per at k + 20; for example, DEFENSE 5 pairs
            /// with DEFENSEPER 25.
            /// </summary>
            ID_MAXHPPER,
            ID_MAXMPPER,
            ID_ATTACKPER,
            ID_DEFENSEPER,
            ID_HITPER,
            ID_DODGEPER,
            ID_CRITICALPER,
            ID_DECRITICALPER,
            ID_CRITDAMAGEADDPER,
            ID_CRITDAMAGEDECPER,
            ID_DIZZYATTACKPER,
            ID_CHARMATTACKPER,
            ID_LETHARGYATTACKPER,
            ID_HALTATTACKPER,
            ID_DIZZYDEFPER,
            ID_CHARMDEFPER,
            ID_LETHARGYDEFPER,
            ID_HALTDEFPER,
            ID_ALLDEBUFFATTPER,
            ID_ALLDEBUFFDEFPER,
            /// <summary>
            /// Ends at 42, one past ID_ALLDEBUFFDEFPER. The length error message reports this
            /// member, while the check above compares against the literal 42.
            /// </summary>
            MAX_RECORD,
        }
    }
}
