/*
 * Turns each 12-field row of the scene NPC table into a read-only Tab_SceneNpc record. LoadTable
 * hands the path and SerializableTable to TableManager.ReaderPList. SerializableTable validates
 * the field count, converts the columns by fixed position and appends the record under the key it
 * receives. After loading, values are only read back through getters.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_SceneNpc
    {
        private int m_DataID;
        private float m_FaceDirection;
        private float m_FlyHeight;
        private int m_FlyStat;
        private int m_Id;
        private int m_LimitSceneInst;
        private float m_PosX;
        private float m_PosZ;
        private int m_SceneID;
        private string m_SpriteName;
        private int m_StartPatrolId;
        /// <summary>
        /// Holds the same literal that GetInstanceFile returns separately, so the two must be
        /// changed together.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/SceneNpc.txt";

        public Tab_SceneNpc()
        {
        }

        public static string GetInstanceFile()
        {
            return "Table/SceneNpc.txt";
        }

        /// <summary>
        /// Returns true or throws a TableException naming the file; a false result from ReaderPList
        /// is never passed on.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(Tab_SceneNpc.GetInstanceFile(), new SerializableTable(Tab_SceneNpc.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { Tab_SceneNpc.GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Rows must have exactly 12 fields (MAX_RECORD); any other length throws before a record
        /// is built. Column 1 is skipped, and the other columns map as follows: 0 Id, 2 SceneID, 3
        /// DataID, 4 and 5 PosX and PosZ, 6 FaceDirection, 7 FlyStat, 8 LimitSceneInst, 9
        /// StartPatrolId, 10 FlyHeight and 11 SpriteName.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != 12)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { Tab_SceneNpc.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            Tab_SceneNpc item = new Tab_SceneNpc();
            item.m_DataID = TableManager.ConvertToInt32(valuesList[3]);
            // FaceDirection and FlyHeight are floats, like the two positions, while FlyStat and
            // the ids are ints.
            item.m_FaceDirection = TableManager.ConvertToSingle(valuesList[6]);
            item.m_FlyHeight = TableManager.ConvertToSingle(valuesList[10]);
            item.m_FlyStat = TableManager.ConvertToInt32(valuesList[7]);
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            item.m_LimitSceneInst = TableManager.ConvertToInt32(valuesList[8]);
            item.m_PosX = TableManager.ConvertToSingle(valuesList[4]);
            item.m_PosZ = TableManager.ConvertToSingle(valuesList[5]);
            item.m_SceneID = TableManager.ConvertToInt32(valuesList[2]);
            // The sprite name is kept as the raw column string.
            item.m_SpriteName = valuesList[11];
            item.m_StartPatrolId = TableManager.ConvertToInt32(valuesList[9]);
            // Records that share a key are collected in one list in parse order instead of
            // overwriting each other.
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

        /// <summary>
        /// These getters only return values parsed in SerializableTable and have no setters.
        /// </summary>
        public int DataID
        {
            get
            {
                return this.m_DataID;
            }
        }

        public float FaceDirection
        {
            get
            {
                return this.m_FaceDirection;
            }
        }

        public float FlyHeight
        {
            get
            {
                return this.m_FlyHeight;
            }
        }

        public int FlyStat
        {
            get
            {
                return this.m_FlyStat;
            }
        }

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public int LimitSceneInst
        {
            get
            {
                return this.m_LimitSceneInst;
            }
        }

        public float PosX
        {
            get
            {
                return this.m_PosX;
            }
        }

        public float PosZ
        {
            get
            {
                return this.m_PosZ;
            }
        }

        public int SceneID
        {
            get
            {
                return this.m_SceneID;
            }
        }

        public string SpriteName
        {
            get
            {
                return this.m_SpriteName;
            }
        }

        public int StartPatrolId
        {
            get
            {
                return this.m_StartPatrolId;
            }
        }

        /// <summary>
        /// The values equal the literal indices used above. Only MAX_RECORD is referenced, and only
        /// by the error message.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_DATAID = 3,
            ID_FACEDIRECTION = 6,
            ID_FLYHEIGHT = 10,
            ID_FLYSTAT = 7,
            ID_ID = 0,
            ID_LIMITSCENEINST = 8,
            ID_POSX = 4,
            ID_POSZ = 5,
            ID_SCENEID = 2,
            ID_SPRITENAME = 11,
            ID_STARTPATROLID = 9,
            MAX_RECORD = 12
        }
    }
}
