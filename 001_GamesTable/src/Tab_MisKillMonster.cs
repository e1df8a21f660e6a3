/*
 * Parses the 4-column kill-monster table into Tab_MisKillMonster objects, each holding a monster
 * data ID and a count. LoadTable hands SerializableTable to TableManager.ReaderPList as the
 * per-row callback, along with the caller's dictionary, which collects the objects per row key.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_MisKillMonster
    {
        public int Id { get { return this.m_Id; } }
        public int MonsterCount { get { return this.m_MonsterCount; } }
        public int MonsterDataID { get { return this.m_MonsterDataID; } }

        /// <summary>
        /// MAX_RECORD 4 is the exact field count each row must have. Columns 0, 2 and 3 are read,
        /// and column 1 is skipped.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_MONSTERCOUNT = 3,
            ID_MONSTERDATAID = 2,
            MAX_RECORD = 4
        }

        private const string TAB_FILE_DATA = "Table/MisKillMonster.txt";

        public static string GetInstanceFile()
        {
            return "Table/MisKillMonster.txt";
        }

        /// <summary>
        /// Either returns true or throws a TableException naming the file; a false result from
        /// ReaderPList is never returned as false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Games.Table.Tab_MisKillMonster.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // A row with any field count other than 4 throws here, so no partial object is stored.
            if (valuesList.Length != 4)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            Tab_MisKillMonster item = new Tab_MisKillMonster();
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            item.m_MonsterCount = TableManager.ConvertToInt32(valuesList[3]);
            item.m_MonsterDataID = TableManager.ConvertToInt32(valuesList[2]);
            // The first row for a key creates its list, and later rows with the same key are
            // appended behind it.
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
        private int m_MonsterCount;
        private int m_MonsterDataID;
    }
}
