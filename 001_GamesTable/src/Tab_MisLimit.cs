/*
 * Loads the 11-column limit table into Tab_MisLimit objects holding a low level, six predecessor
 * mission IDs, a profession ID and a loop flag. LoadTable passes SerializableTable to
 * TableManager.ReaderPList as the row callback. Each row is length-checked, converted by fixed
 * column and appended under its key in the caller's dictionary.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_MisLimit
    {
        public int Id { get { return this.m_Id; } }
        public int IsLoop { get { return this.m_IsLoop; } }
        public int LowLevel { get { return this.m_LowLevel; } }

        /// <summary>
        /// Equals the length of m_PreMisID, giving 0 to 5 as the valid index range for
        /// GetPreMisIDbyIndex.
        /// </summary>
        public int getPreMisIDCount()
        {
            return 6;
        }

        /// <summary>
        /// Index i reads column 3+i, so index 0 is column 3 and index 5 is column 8. An
        /// out-of-range index returns -1, which a caller cannot tell apart from a stored -1.
        /// </summary>
        public int GetPreMisIDbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 6))
            {
                return this.m_PreMisID[idx];
            }
            return -1;
        }



        public int ProfessionID { get { return this.m_ProfessionID; } }

        /// <summary>
        /// Columns 3–8 fill the six predecessor slots in order. ProfessionID is at column 9 and
        /// IsLoop is last at column 10, and MAX_RECORD 11 is the required field count.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_ISLOOP = 10,
            ID_LOWLEVEL = 2,
            ID_PREMISID0 = 3,
            ID_PREMISID1 = 4,
            ID_PREMISID2 = 5,
            ID_PREMISID3 = 6,
            ID_PREMISID4 = 7,
            ID_PREMISID5 = 8,
            ID_PROFESSIONID = 9,
            MAX_RECORD = 11
        }

        private const string TAB_FILE_DATA = "Table/MisLimit.txt";

        public static string GetInstanceFile()
        {
            return "Table/MisLimit.txt";
        }

        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Games.Table.Tab_MisLimit.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != 11)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            // The new object's m_PreMisID array already has 6 slots from its initializer, so the
            // indexed writes below stay in bounds.
            Tab_MisLimit item = new Tab_MisLimit();
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            item.m_IsLoop = TableManager.ConvertToInt32(valuesList[10]);
            item.m_LowLevel = TableManager.ConvertToInt32(valuesList[2]);
            item.m_PreMisID[0] = TableManager.ConvertToInt32(valuesList[3]);
            item.m_PreMisID[1] = TableManager.ConvertToInt32(valuesList[4]);
            item.m_PreMisID[2] = TableManager.ConvertToInt32(valuesList[5]);
            item.m_PreMisID[3] = TableManager.ConvertToInt32(valuesList[6]);
            item.m_PreMisID[4] = TableManager.ConvertToInt32(valuesList[7]);
            item.m_PreMisID[5] = TableManager.ConvertToInt32(valuesList[8]);
            item.m_ProfessionID = TableManager.ConvertToInt32(valuesList[9]);
            // Duplicate keys collect several objects in one list, in row order.
            if (_hash.ContainsKey(skey))
            {
                List<object> list = _hash[skey];
                list.Add(item);
            }
            else
            {
                List<object> list2 = new List<object>();
                list2.Add(item);
                _hash.Add(skey, list2);
            }
        }

        private int m_Id;
        private int m_IsLoop;
        private int m_LowLevel;
        private int m_ProfessionID;
        private int[] m_PreMisID = new int[6];
    }
}
