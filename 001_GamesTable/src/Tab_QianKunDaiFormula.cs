/*
 * Loads the QianKunDaiFormula table file into Tab_QianKunDaiFormula records grouped by key in a
 * caller-owned dictionary. LoadTable passes the file path and SerializableTable, wrapped as a
 * callback, to TableManager.ReaderPList. For each row, SerializableTable checks the value count,
 * converts every column except the skipped column 1 to an int, and appends the record under the
 * key. The file stores six material pairs as alternating group and count columns. They are split
 * into two parallel arrays, m_StuffGroup and m_StuffCount, so index i of one pairs with index i of
 * the other.
 */
using System.Collections.Generic ;
using System;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_QianKunDaiFormula
    {
        #region Variables
        private const string TAB_FILE_DATA = @"Table/QianKunDaiFormula.txt";
        private int m_FormulaType;
        private int m_Id;
        private int m_IsStatic;
        private int m_LevelReq;
        private int m_Money;
        private int m_MoneyType;
        private int m_ProductId;
        private int m_SecPasswordId;
        private int m_StaticCount;
        /// <summary>
        /// Counts for the six material slots; entry i belongs with m_StuffGroup entry i.
        /// </summary>
        private int[] m_StuffCount = new int[6];
        /// <summary>
        /// Groups for the six material slots, filled from the odd columns 9 to 19.
        /// </summary>
        private int[] m_StuffGroup = new int[6];
        #endregion
        #region Methods
        public Tab_QianKunDaiFormula()
		{
		}
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}
		// Member
		public int FormulaType
        {
            get { return m_FormulaType; }
        }
        public int Id
        {
            get { return m_Id; }
        }
        public int IsStatic
        {
            get { return m_IsStatic; }
        }
        public int LevelReq
        {
            get { return m_LevelReq; }
        }
        public int Money
        {
            get { return m_Money; }
        }
        public int MoneyType
        {
            get { return m_MoneyType; }
        }
        public int ProductId
        {
            get { return m_ProductId; }
        }
        public int SecPasswordId
        {
            get { return m_SecPasswordId; }
        }
        public int StaticCount
        {
            get { return m_StaticCount; }
        }
        /// <summary>
        /// The fixed slot count, matching the array size and the bounds check in
        /// GetStuffCountbyIndex.
        /// </summary>
        public int getStuffCountCount() { return 6; }
        /// <summary>
        /// Returns -1 for an index outside 0 to 5, which looks the same as a stored count of -1.
        /// </summary>
        public int GetStuffCountbyIndex(int idx ) {
            if( idx >= 0 && idx < 6 ) {
                return m_StuffCount[idx] ;
            }
            return -1 ;
        }
        public int getStuffGroupCount() { return 6; }
        /// <summary>
        /// Same bounds rule as GetStuffCountbyIndex: -1 for any index outside 0 to 5.
        /// </summary>
        public int GetStuffGroupbyIndex(int idx ) {
            if( idx >= 0 && idx < 6 ) {
                return m_StuffGroup[idx] ;
            }
            return -1 ;
        }
        /// <summary>
        /// Returns true or throws a TableException naming the file; false never reaches the caller.
        /// </summary>
        public static bool LoadTable(Dictionary<int,List<object>> _tab )
        {
            if( !TableManager.ReaderPList(GetInstanceFile() , new SerializableTable(SerializableTable) , _tab )) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true ;
        }
        /// <summary>
        /// Column positions. ID_ID is 0 and ID_FORMULATYPE is forced to 2, so column 1 is skipped.
        /// The following entries count up one by one to ID_LEVELREQ at 8.
        /// </summary>
        private enum _ID {
			INVLAID_INDEX = -1,
            ID_ID, 
            ID_FORMULATYPE = 2, 
            ID_ISSTATIC, 
            ID_PRODUCTID, 
            ID_STATICCOUNT, 
            ID_MONEYTYPE, 
            ID_MONEY, 
            ID_LEVELREQ, 
            /// <summary>
            /// Groups and counts alternate from 9 onward: slot 1 uses 9 and 10, and slot 3 uses 13
            /// and 14. Slot 6 ends at 20, so ID_SECPASSWORDID is 21 and MAX_RECORD is 22.
            /// </summary>
            ID_STUFFGROUP1, 
            ID_STUFFCOUNT1, 
            ID_STUFFGROUP2, 
            ID_STUFFCOUNT2, 
            ID_STUFFGROUP3, 
            ID_STUFFCOUNT3, 
            ID_STUFFGROUP4, 
            ID_STUFFCOUNT4, 
            ID_STUFFGROUP5, 
            ID_STUFFCOUNT5, 
            ID_STUFFGROUP6, 
            ID_STUFFCOUNT6, 
            ID_SECPASSWORDID, 
            MAX_RECORD ,
		}
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int,List<object>> _hash)
        {
            // A row must have exactly 22 values; anything else throws here before the arrays are
            // touched.
            if (valuesList.Length != (int)_ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                     GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
            }
            
            Tab_QianKunDaiFormula table = new Tab_QianKunDaiFormula();
            
            
            table.m_FormulaType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FORMULATYPE]);
            table.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            table.m_IsStatic = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISSTATIC]);
            table.m_LevelReq = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELREQ]);
            table.m_Money = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MONEY]);
            table.m_MoneyType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MONEYTYPE]);
            table.m_ProductId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRODUCTID]);
            table.m_SecPasswordId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SECPASSWORDID]);
            table.m_StaticCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STATICCOUNT]);
            // Count entry i reads column 10 + 2i: index 2 comes from column 14, and index 5 from
            // column 20.
            table.m_StuffCount[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFCOUNT1]);
            table.m_StuffCount[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFCOUNT2]);
            table.m_StuffCount[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFCOUNT3]);
            table.m_StuffCount[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFCOUNT4]);
            table.m_StuffCount[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFCOUNT5]);
            table.m_StuffCount[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFCOUNT6]);
            // Group entry i reads column 9 + 2i, one before its count: index 2 comes from column
            // 13.
            table.m_StuffGroup[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFGROUP1]);
            table.m_StuffGroup[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFGROUP2]);
            table.m_StuffGroup[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFGROUP3]);
            table.m_StuffGroup[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFGROUP4]);
            table.m_StuffGroup[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFGROUP5]);
            table.m_StuffGroup[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STUFFGROUP6]);
            // Rows with the same key are appended to one list in arrival order instead of
            // overwriting each other.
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
