/*
 * Builds Tab_PsychicStageAttr records, each holding one row of integer stats, from the
 * PsychicStageAttr table file. LoadTable hands the file path and SerializableTable, wrapped as a
 * callback, to TableManager.ReaderPList. SerializableTable receives one row's split values, a key
 * and the caller's dictionary. It checks that the row has exactly MAX_RECORD values, converts
 * every column except the skipped column 1 to an int, and appends the record to the list stored
 * under the key. The private _ID enum is the only link between a field and its column, so a change
 * in column layout must be made there.
 */
using System.Collections.Generic ;
using System;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_PsychicStageAttr
    {
        #region Variables
        private const string TAB_FILE_DATA = @"Table/PsychicStageAttr.txt";
        /// <summary>
        /// Every column is kept as an int. The fields are listed alphabetically, not in file order,
        /// so use _ID to find which column feeds each one.
        /// </summary>
        private int m_AllDebuffAtt;
        private int m_AllDebuffDef;
        private int m_Attack;
        private int m_CharmAttack;
        private int m_CharmDef;
        private int m_CritDamageAdd;
        private int m_CritDamageDec;
        private int m_Critical;
        private int m_Decritical;
        private int m_Defense;
        private int m_DizzyAttack;
        private int m_DizzyDef;
        private int m_Dodge;
        private int m_HaltAttack;
        private int m_HaltDef;
        private int m_Hit;
        private int m_Id;
        private int m_LethargyAttack;
        private int m_LethargyDef;
        private int m_MaxHP;
        private int m_MaxMP;
        private int m_MaxXP;
        private int m_PsychicSubClass;
        private int m_StageId;
        #endregion
        #region Methods
        public Tab_PsychicStageAttr()
		{
		}
		/// <summary>
		/// Used both as the path handed to ReaderPList and in the error messages, so a failed load
		/// names this file.
		/// </summary>
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}
		// Member
		public int AllDebuffAtt
        {
            get { return m_AllDebuffAtt; }
        }
        public int AllDebuffDef
        {
            get { return m_AllDebuffDef; }
        }
        public int Attack
        {
            get { return m_Attack; }
        }
        public int CharmAttack
        {
            get { return m_CharmAttack; }
        }
        public int CharmDef
        {
            get { return m_CharmDef; }
        }
        public int CritDamageAdd
        {
            get { return m_CritDamageAdd; }
        }
        public int CritDamageDec
        {
            get { return m_CritDamageDec; }
        }
        public int Critical
        {
            get { return m_Critical; }
        }
        public int Decritical
        {
            get { return m_Decritical; }
        }
        public int Defense
        {
            get { return m_Defense; }
        }
        public int DizzyAttack
        {
            get { return m_DizzyAttack; }
        }
        public int DizzyDef
        {
            get { return m_DizzyDef; }
        }
        public int Dodge
        {
            get { return m_Dodge; }
        }
        public int HaltAttack
        {
            get { return m_HaltAttack; }
        }
        public int HaltDef
        {
            get { return m_HaltDef; }
        }
        public int Hit
        {
            get { return m_Hit; }
        }
        public int Id
        {
            get { return m_Id; }
        }
        public int LethargyAttack
        {
            get { return m_LethargyAttack; }
        }
        public int LethargyDef
        {
            get { return m_LethargyDef; }
        }
        public int MaxHP
        {
            get { return m_MaxHP; }
        }
        public int MaxMP
        {
            get { return m_MaxMP; }
        }
        public int MaxXP
        {
            get { return m_MaxXP; }
        }
        public int PsychicSubClass
        {
            get { return m_PsychicSubClass; }
        }
        public int StageId
        {
            get { return m_StageId; }
        }
        /// <summary>
        /// Returns true or throws a TableException naming the file, and never returns false.
        /// Repeated calls with the same dictionary keep appending records to existing keys.
        /// </summary>
        public static bool LoadTable(Dictionary<int,List<object>> _tab )
        {
            if( !TableManager.ReaderPList(GetInstanceFile() , new SerializableTable(SerializableTable) , _tab )) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true ;
        }
        /// <summary>
        /// Column positions. ID_ID is 0, and ID_STAGEID is forced to 2, so column 1 is never read.
        /// Each later entry is one higher: ID_MAXHP is 4, ID_ATTACK is 7, ID_DIZZYATTACK is 15,
        /// ID_DIZZYDEF is 19 and ID_ALLDEBUFFDEF is 24.
        /// </summary>
        private enum _ID {
			INVLAID_INDEX = -1,
            ID_ID, 
            ID_STAGEID = 2, 
            ID_PSYCHICSUBCLASS, 
            ID_MAXHP, 
            ID_MAXMP, 
            ID_MAXXP, 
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
            /// Equals 25, one past the last column, and serves as the exact number of values a row
            /// must have.
            /// </summary>
            MAX_RECORD ,
		}
        /// <summary>
        /// Per-row callback for ReaderPList: validates the value count, fills a new record and
        /// files it under skey in _hash.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int,List<object>> _hash)
        {
            // A row with 24 or 26 values is rejected here with both counts in the message, before
            // any column is indexed.
            if (valuesList.Length != (int)_ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                     GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
            }
            
            Tab_PsychicStageAttr table = new Tab_PsychicStageAttr();
            
            
            // The assignments run alphabetically, not in column order. Each one reads by its own
            // _ID index, so their order does not matter, and adding a column only needs a field,
            // an _ID entry and one line here.
            table.m_AllDebuffAtt = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ALLDEBUFFATT]);
            table.m_AllDebuffDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ALLDEBUFFDEF]);
            table.m_Attack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTACK]);
            table.m_CharmAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CHARMATTACK]);
            table.m_CharmDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CHARMDEF]);
            table.m_CritDamageAdd = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CRITDAMAGEADD]);
            table.m_CritDamageDec = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CRITDAMAGEDEC]);
            table.m_Critical = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CRITICAL]);
            table.m_Decritical = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DECRITICAL]);
            table.m_Defense = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DEFENSE]);
            table.m_DizzyAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DIZZYATTACK]);
            table.m_DizzyDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DIZZYDEF]);
            table.m_Dodge = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DODGE]);
            table.m_HaltAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HALTATTACK]);
            table.m_HaltDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HALTDEF]);
            table.m_Hit = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HIT]);
            // Id is read from column 0 like the others; nothing here ties it to skey, so the
            // dictionary key and Id can differ.
            table.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            table.m_LethargyAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LETHARGYATTACK]);
            table.m_LethargyDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LETHARGYDEF]);
            table.m_MaxHP = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXHP]);
            table.m_MaxMP = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXMP]);
            table.m_MaxXP = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXXP]);
            table.m_PsychicSubClass = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PSYCHICSUBCLASS]);
            table.m_StageId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STAGEID]);
            // Rows that share a key accumulate in one list in arrival order; the first such row
            // creates the list.
            if(_hash.ContainsKey(skey)) {
			    List<object> _list = _hash[skey];
			    _list.Add(table);
            }
            else {
                List<object> _list = new List<object>();
			    _list.Add(table);
			    _hash.Add(skey , _list);
            }
        }
        #endregion
    }
}
