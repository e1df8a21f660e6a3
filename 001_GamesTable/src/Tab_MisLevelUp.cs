/*
 * Reads the 3-column level-up table, keeping an ID from column 0 and a level from column 2 in each
 * Tab_MisLevelUp. LoadTable feeds SerializableTable to TableManager.ReaderPList, and the caller's
 * dictionary is filled with per-key lists of these objects.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_MisLevelUp
    {
        public int Id { get { return this.m_Id; } }
        public int Level { get { return this.m_Level; } }

        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_LEVEL = 2,
            MAX_RECORD = 3
        }

        private const string TAB_FILE_DATA = "Table/MisLevelUp.txt";

        public static string GetInstanceFile()
        {
            return "Table/MisLevelUp.txt";
        }

        /// <summary>
        /// Either returns true or throws a TableException naming the file.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Games.Table.Tab_MisLevelUp.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Rejects any row whose field count is not 3 with a TableException. Otherwise it converts
        /// the two used columns and appends the object under skey, creating the list on the first
        /// row for that key.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != 3)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            Tab_MisLevelUp item = new Tab_MisLevelUp();
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            item.m_Level = TableManager.ConvertToInt32(valuesList[2]);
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
        private int m_Level;
    }
}
