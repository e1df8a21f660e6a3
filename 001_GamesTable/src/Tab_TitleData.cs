/*
 * Holds one row of the TitleData table: an Id, the numbers Class, Type, Prioirity, OwnerTime and
 * AttrId, and the texts TitleName, TitleDesc, Color and BroadCastDic. LoadTable passes the file
 * path and the SerializableTable callback to TableManager.ReaderPList. The callback requires 11
 * cells, builds an instance from them and adds it to the list for the row's key. Values are set
 * only in SerializableTable and read back through getters.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_TitleData
    {
        private const string TAB_FILE_DATA = "Table/TitleData.txt";

        private int m_AttrId;
        /// <summary>
        /// String fields keep the cell text as it is. Only the int fields pass through
        /// ConvertToInt32.
        /// </summary>
        private string m_BroadCastDic;
        private int m_Class;
        private string m_Color;
        private int m_Id;
        private int m_OwnerTime;
        /// <summary>
        /// Prioirity is column 6, between TitleDesc (5) and Color (7).
        /// </summary>
        private int m_Prioirity;
        private string m_TitleDesc;
        private string m_TitleName;
        private int m_Type;

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }


        public int AttrId
        {
            get
            {
                return this.m_AttrId;
            }
        }

        public string BroadCastDic
        {
            get
            {
                return this.m_BroadCastDic;
            }
        }

        public int Class
        {
            get
            {
                return this.m_Class;
            }
        }

        public string Color
        {
            get
            {
                return this.m_Color;
            }
        }

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public int OwnerTime
        {
            get
            {
                return this.m_OwnerTime;
            }
        }

        public int Prioirity
        {
            get
            {
                return this.m_Prioirity;
            }
        }

        public string TitleDesc
        {
            get
            {
                return this.m_TitleDesc;
            }
        }

        public string TitleName
        {
            get
            {
                return this.m_TitleName;
            }
        }

        public int Type
        {
            get
            {
                return this.m_Type;
            }
        }

        /// <summary>
        /// Returns true or throws a TableException carrying the file path, so false is never
        /// returned.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_TitleData.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // 11 equals _ID.MAX_RECORD, one past ID_ATTRID at 10. A row of any other length throws
            // before an instance is made.
            if (((int)valuesList.Length) != 11)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }

            Tab_TitleData value = new Tab_TitleData();
            value.m_AttrId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRID]);
            // BroadCastDic (column 9) and Color (column 7) are copied as strings without any
            // parsing.
            value.m_BroadCastDic = valuesList[(int)_ID.ID_BROADCASTDIC];
            value.m_Class = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASS]);
            value.m_Color = valuesList[(int)_ID.ID_COLOR];
            value.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            value.m_OwnerTime = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_OWNERTIME]);
            value.m_Prioirity = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRIOIRITY]);
            value.m_TitleDesc = valuesList[(int)_ID.ID_TITLEDESC];
            // TitleName is column 4 and TitleDesc is column 5. Both are stored as the raw cell
            // strings.
            value.m_TitleName = valuesList[(int)_ID.ID_TITLENAME];
            value.m_Type = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE]);
            // As in the other tables, a repeated key appends its row to the existing list.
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
            ID_ID = 0,
            /// <summary>
            /// Column 1 is skipped. Class through AttrId fill columns 2 to 10 in file order.
            /// </summary>
            ID_CLASS = 2,
            ID_TYPE,
            ID_TITLENAME,
            ID_TITLEDESC,
            ID_PRIOIRITY,
            ID_COLOR,
            ID_OWNERTIME,
            ID_BROADCASTDIC,
            ID_ATTRID,
            MAX_RECORD,
        }
    }
}
