/*
 * Turns each 7-field row of the exploration table into a Tab_MisExploration holding a target scene
 * ID, an X/Z position, an integer radius and a TVID value. LoadTable gives SerializableTable to
 * TableManager.ReaderPList as the row callback. Each row is length-checked, converted by column
 * index and appended under its row key in the caller's dictionary.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_MisExploration
    {
        public int Id { get { return this.m_Id; } }
        public int TarPosRadius { get { return this.m_TarPosRadius; } }
        public float TarPosX { get { return this.m_TarPosX; } }
        public float TarPosZ { get { return this.m_TarPosZ; } }
        public int TarSceneID { get { return this.m_TarSceneID; } }
        public int TarTVID { get { return this.m_TarTVID; } }

        /// <summary>
        /// Column indexes for one row. MAX_RECORD 7 is the exact field count required; column 1 has
        /// no member and is not read.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_TARPOSRADIUS = 5,
            ID_TARPOSX = 3,
            ID_TARPOSZ = 4,
            ID_TARSCENEID = 2,
            ID_TARTVID = 6,
            MAX_RECORD = 7
        }

        private const string TAB_FILE_DATA = "Table/MisExploration.txt";

        public static string GetInstanceFile()
        {
            return "Table/MisExploration.txt";
        }

        /// <summary>
        /// Either returns true or throws a TableException naming the file; a false result from
        /// ReaderPList is never passed back to the caller.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Games.Table.Tab_MisExploration.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Throws a TableException when a row does not have exactly 7 fields, before any object is
        /// created.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != 7)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            Tab_MisExploration item = new Tab_MisExploration();
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            // The radius is parsed as an integer, while X and Z are parsed as floats.
            item.m_TarPosRadius = TableManager.ConvertToInt32(valuesList[5]);
            item.m_TarPosX = TableManager.ConvertToSingle(valuesList[3]);
            item.m_TarPosZ = TableManager.ConvertToSingle(valuesList[4]);
            item.m_TarSceneID = TableManager.ConvertToInt32(valuesList[2]);
            item.m_TarTVID = TableManager.ConvertToInt32(valuesList[6]);
            // A repeated key appends to the existing list, so one key can map to several objects
            // in row order.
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
        private int m_TarPosRadius;
        private float m_TarPosX;
        private float m_TarPosZ;
        private int m_TarSceneID;
        private int m_TarTVID;
    }
}
