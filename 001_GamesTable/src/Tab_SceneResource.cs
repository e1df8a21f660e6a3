/*
 * Turns each six-field row of the scene resource table into a read-only Tab_SceneResource record.
 * It follows the same path as the other tables: LoadTable calls TableManager.ReaderPList, which
 * uses SerializableTable, and each record is appended to the list under its key.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_SceneResource
    {
        private int m_BlockID;
        private int m_MaxFlyHeight;
        private string m_Name;
        private string m_ResName;
        private int m_SceneID;
        private const string TAB_FILE_DATA = "Table/SceneResource.txt";

        public Tab_SceneResource()
        {
        }

        public static string GetInstanceFile()
        {
            return "Table/SceneResource.txt";
        }

        /// <summary>
        /// Returns true or throws; failure from ReaderPList is raised as a TableException.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(Tab_SceneResource.GetInstanceFile(), new SerializableTable(Tab_SceneResource.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { Tab_SceneResource.GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Requires exactly 6 fields. SceneID comes from column 0 and column 1 is not read. Name
        /// and ResName (columns 2 and 3) stay strings, while MaxFlyHeight (4) and BlockID (5) are
        /// converted to int.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != 6)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { Tab_SceneResource.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            Tab_SceneResource item = new Tab_SceneResource();
            item.m_BlockID = TableManager.ConvertToInt32(valuesList[5]);
            item.m_MaxFlyHeight = TableManager.ConvertToInt32(valuesList[4]);
            item.m_Name = valuesList[2];
            item.m_ResName = valuesList[3];
            item.m_SceneID = TableManager.ConvertToInt32(valuesList[0]);
            // A repeated key adds another record to the same list rather than replacing the first.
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

        public int BlockID
        {
            get
            {
                return this.m_BlockID;
            }
        }

        public int MaxFlyHeight
        {
            get
            {
                return this.m_MaxFlyHeight;
            }
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
        }

        public string ResName
        {
            get
            {
                return this.m_ResName;
            }
        }

        public int SceneID
        {
            get
            {
                return this.m_SceneID;
            }
        }

        /// <summary>
        /// Mirrors the literal indices in SerializableTable; MAX_RECORD 6 is one past the last
        /// column, 5.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_BLOCKID = 5,
            ID_MAXFLYHEIGHT = 4,
            ID_NAME = 2,
            ID_RESNAME = 3,
            ID_SCENEID = 0,
            MAX_RECORD = 6
        }
    }
}
