/*
 * Holds one row of the TianDiBaoKuInfo table: Id, Name, RealTier, DaoFa, Level and two fixed sets
 * of three drop values. LoadTable passes the file path and the SerializableTable callback to
 * TableManager.ReaderPList. For each row, the callback checks for 12 cells, parses them into a new
 * instance and appends it to the list kept under the row's key. The two drop sets are reached
 * through index getters that bound-check against 3.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_TianDiBaoKuInfo
    {
        private const string TAB_FILE_DATA = "Table/TianDiBaoKuInfo.txt";

        private int m_DaoFa;
        /// <summary>
        /// Each instance gets its own three-slot array from this initializer. SerializableTable
        /// then fills it from columns 8, 9 and 10.
        /// </summary>
        private int[] m_Drop = new int[3];
        /// <summary>
        /// Filled from columns 5, 6 and 7, which come before the m_Drop columns in the file.
        /// </summary>
        private int[] m_FirstDrop = new int[3];
        private int m_Id;
        private int m_Level;
        private string m_Name;
        private int m_RealTier;

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }


        public int DaoFa
        {
            get
            {
                return this.m_DaoFa;
            }
        }

        /// <summary>
        /// Fixed at 3, the length of m_Drop. Valid indices for GetDropbyIndex run from 0 up to this
        /// count minus one.
        /// </summary>
        public int getDropCount()
        {
            return 3;
        }

        public int GetDropbyIndex(int idx)
        {
            // Out-of-range indices return -1 instead of throwing. For example, idx 2 reads
            // m_Drop[2], while idx 3 or idx -1 returns -1.
            if (idx >= 0 && idx < 3)
            {
                return this.m_Drop[idx];
            }
            return -1;
        }

        public int getFirstDropCount()
        {
            return 3;
        }

        public int GetFirstDropbyIndex(int idx)
        {
            // Same bounds and same -1 result as GetDropbyIndex, applied to m_FirstDrop.
            if (idx >= 0 && idx < 3)
            {
                return this.m_FirstDrop[idx];
            }
            return -1;
        }

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public int Level
        {
            get
            {
                return this.m_Level;
            }
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
        }

        public int RealTier
        {
            get
            {
                return this.m_RealTier;
            }
        }

        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_TianDiBaoKuInfo.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // 12 matches _ID.MAX_RECORD, since ID_LEVEL is 11. The literal and the enum have to
            // move together whenever a column is added or removed.
            if (((int)valuesList.Length) != 12)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }

            Tab_TianDiBaoKuInfo value = new Tab_TianDiBaoKuInfo();
            value.m_DaoFa = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DAOFA]);
            value.m_Drop[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DROP1]);
            value.m_Drop[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DROP2]);
            value.m_Drop[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DROP3]);
            value.m_FirstDrop[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FIRSTDROP1]);
            value.m_FirstDrop[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FIRSTDROP2]);
            value.m_FirstDrop[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FIRSTDROP3]);
            value.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            value.m_Level = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL]);
            // Name is kept as the raw cell text; it is the only field not passed through a
            // TableManager conversion.
            value.m_Name = valuesList[(int)_ID.ID_NAME];
            value.m_RealTier = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REALTIER]);
            // Rows with the same key share one list, in the order the reader supplies them.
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
            /// Column 1 is skipped. The remaining members follow file order from 2 to 11, with the
            /// first-drop trio before the drop trio.
            /// </summary>
            ID_NAME = 2,
            ID_REALTIER,
            ID_DAOFA,
            ID_FIRSTDROP1,
            ID_FIRSTDROP2,
            ID_FIRSTDROP3,
            ID_DROP1,
            ID_DROP2,
            ID_DROP3,
            ID_LEVEL,
            MAX_RECORD,
        }
    }
}
