/*
 * Holds one row of the TeleportFeiTian table, an Id plus an X/Z coordinate pair. LoadTable gives
 * TableManager.ReaderPList the file path and SerializableTable as the callback for each row. That
 * callback receives the row's cells and a key, parses three of the cells into a new instance, and
 * appends it to the list stored under that key. Fields are written only inside SerializableTable,
 * so a loaded row can only be read through its getters.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_TeleportFeiTian
    {
        private const string TAB_FILE_DATA = "Table/TeleportFeiTian.txt";

        private int m_Id;
        private float m_TelePosX;
        private float m_TelePosZ;

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }


        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public float TelePosX
        {
            get
            {
                return this.m_TelePosX;
            }
        }

        public float TelePosZ
        {
            get
            {
                return this.m_TelePosZ;
            }
        }

        /// <summary>
        /// Never returns false. A false result from ReaderPList becomes a TableException naming the
        /// file, so a caller either gets true or an exception.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_TeleportFeiTian.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // The literal 4 matches _ID.MAX_RECORD (TELEPOSX 2, TELEPOSZ 3, so MAX_RECORD 4). A
            // row with 3 or 5 cells throws before any field is set, and adding a column means
            // changing both.
            if (((int)valuesList.Length) != 4)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }

            Tab_TeleportFeiTian value = new Tab_TeleportFeiTian();
            value.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            value.m_TelePosX = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_TELEPOSX]);
            value.m_TelePosZ = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_TELEPOSZ]);
            // Rows that share a key pile up in one list in the order the reader delivers them;
            // none overwrites another.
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
            /// Column 1 has no member, so it is never read and the indices jump from 0 to 2.
            /// </summary>
            ID_ID = 0,
            ID_TELEPOSX = 2,
            ID_TELEPOSZ,
            MAX_RECORD,
        }
    }
}
