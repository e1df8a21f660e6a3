/*
 * Parses the 8-column table into Tab_MisMultiCopyScene objects with a scene ID, a forced X/Z
 * position, a monster count and two NPC group IDs. LoadTable supplies SerializableTable to
 * TableManager.ReaderPList as the callback for each row, and the caller's dictionary gathers the
 * objects under each row key.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_MisMultiCopyScene
    {
        public float ForcePosX { get { return this.m_ForcePosX; } }
        public float ForcePosZ { get { return this.m_ForcePosZ; } }
        public int Id { get { return this.m_Id; } }
        public int MonsterCount { get { return this.m_MonsterCount; } }

        /// <summary>
        /// Returns 2, the length of m_NpcGroupID.
        /// </summary>
        public int getNpcGroupIDCount()
        {
            return 2;
        }

        /// <summary>
        /// Index 0 returns the value from column 6 and index 1 the value from column 7. Any other
        /// index, such as 2 or -1, returns -1.
        /// </summary>
        public int GetNpcGroupIDbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 2))
            {
                return this.m_NpcGroupID[idx];
            }
            return -1;
        }



        public int SceneID { get { return this.m_SceneID; } }

        /// <summary>
        /// The group columns are named with suffixes _1 and _2 but are stored in array slots 0 and
        /// 1. Column 1 has no member and is not read.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_FORCEPOSX = 3,
            ID_FORCEPOSZ = 4,
            ID_ID = 0,
            ID_MONSTERCOUNT = 5,
            ID_NPCGROUPID_1 = 6,
            ID_NPCGROUPID_2 = 7,
            ID_SCENEID = 2,
            MAX_RECORD = 8
        }

        private const string TAB_FILE_DATA = "Table/MisMultiCopyScene.txt";

        public static string GetInstanceFile()
        {
            return "Table/MisMultiCopyScene.txt";
        }

        /// <summary>
        /// Either returns true or throws a TableException naming the file.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Games.Table.Tab_MisMultiCopyScene.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // A row with any count other than 8 fields throws before the object is built.
            if (valuesList.Length != 8)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            Tab_MisMultiCopyScene item = new Tab_MisMultiCopyScene();
            // The forced position is stored as floats, and the IDs and monster count as integers.
            item.m_ForcePosX = TableManager.ConvertToSingle(valuesList[3]);
            item.m_ForcePosZ = TableManager.ConvertToSingle(valuesList[4]);
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            item.m_MonsterCount = TableManager.ConvertToInt32(valuesList[5]);
            item.m_NpcGroupID[0] = TableManager.ConvertToInt32(valuesList[6]);
            item.m_NpcGroupID[1] = TableManager.ConvertToInt32(valuesList[7]);
            item.m_SceneID = TableManager.ConvertToInt32(valuesList[2]);
            // Rows that repeat a key join the same list in the order they arrive.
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

        private float m_ForcePosX;
        private float m_ForcePosZ;
        private int m_Id;
        private int m_MonsterCount;
        private int m_SceneID;
        private int[] m_NpcGroupID = new int[2];
    }
}
