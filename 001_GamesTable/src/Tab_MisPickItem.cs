/*
 * Reads the 5-column pick-item table into Tab_MisPickItem objects, each holding a target scene ID,
 * a target index and a TVID. LoadTable passes SerializableTable to TableManager.ReaderPList as the
 * row callback, and each parsed object is appended to the caller's dictionary under its row key.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_MisPickItem
    {
        public int Id { get { return this.m_Id; } }
        public int TVID { get { return this.m_TVID; } }
        public int TarIndex { get { return this.m_TarIndex; } }
        public int TarSceneID { get { return this.m_TarSceneID; } }

        /// <summary>
        /// Columns 2, 3 and 4 carry the scene ID, the index and the TVID. MAX_RECORD 5 is the exact
        /// field count checked for each row, and column 1 is not read.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_TARINDEX = 3,
            ID_TARSCENEID = 2,
            ID_TVID = 4,
            MAX_RECORD = 5
        }

        private const string TAB_FILE_DATA = "Table/MisPickItem.txt";

        public static string GetInstanceFile()
        {
            return "Table/MisPickItem.txt";
        }

        /// <summary>
        /// Either returns true or throws a TableException naming the file.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Games.Table.Tab_MisPickItem.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // A row without exactly 5 fields throws here, and nothing is added to _hash.
            if (valuesList.Length != 5)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            Tab_MisPickItem item = new Tab_MisPickItem();
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            item.m_TVID = TableManager.ConvertToInt32(valuesList[4]);
            item.m_TarIndex = TableManager.ConvertToInt32(valuesList[3]);
            item.m_TarSceneID = TableManager.ConvertToInt32(valuesList[2]);
            // Duplicate keys append rather than replace, so one key can hold several objects.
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
        private int m_TVID;
        private int m_TarIndex;
        private int m_TarSceneID;
    }
}
