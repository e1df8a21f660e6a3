using System.Collections.Generic;



namespace Games.Table
{
    /// <summary>
         /// 任务副本场景类型（MisType=3, LogicType=1）
         /// </summary>
    [System.Serializable]
    public class Tab_MisCopyScene
    {
        const string TAB_FILE_DATA = @"Table/MisCopyScene.txt";
        private int m_Id;
        private int m_MonsterCount;
        private int[] m_NpcGroupID = new int[2];
        private int m_SceneID;
        private int[] m_TVID = new int[3];
        private int m_ZhuZhanGoupID;

        public Tab_MisCopyScene()
        {
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        #region enum *****************************************
        enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID,                  // [属性名：ID][描述：冒险岛副本ID][数据类型：System.Int32]
            ID_SCENEID = 2,         // [属性名：SceneID][描述：场景ID][数据类型：System.Int32]
            ID_MONSTERCOUNT,        // [属性名：MonsterCount][描述：怪物数量][数据类型：System.Int32]
            ID_TVID_1,              // [属性名：TVID_1][描述：地图触发ID][数据类型：System.Int32]
            ID_NPCGROUPID_1,        // [属性名：NpcGroupID_1][描述：触发怪物组ID1][数据类型：System.Int32]
            ID_TVID_2,              // [属性名：TVID_2][描述：地图触发ID][数据类型：System.Int32]
            ID_NPCGROUPID_2,        // [属性名：NpcGroupID_2][描述：触发怪物组ID2][数据类型：System.Int32]
            ID_TVID_3,              // [属性名：TVID_3][描述：地图触发ID][数据类型：System.Int32]
            ID_ZHUZHANGOUPID,       // [属性名：ZhuZhanGoupID][描述：助战怪物组ID][数据类型：System.Int32]
            MAX_RECORD
        }
        #endregion
        #region property ************************************
        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }
        public int MonsterCount
        {
            get
            {
                return this.m_MonsterCount;
            }
        }
        public int getNpcGroupIDCount()
        {
            return 2;
        }
        public int GetNpcGroupIDbyIndex(int idx)
        {
            if (idx < 0 || idx >= 2)
            {
                return -1;
            }
            return this.m_NpcGroupID[idx];
        }
        public int SceneID
        {
            get
            {
                return this.m_SceneID;
            }
        }
        public int getTVIDCount()
        {
            return 3;
        }
        public int GetTVIDbyIndex(int idx)
        {
            if (idx < 0 || idx >= 3)
            {
                return -1;
            }
            return this.m_TVID[idx];
        }
        public int ZhuZhanGoupID
        {
            get
            {
                return this.m_ZhuZhanGoupID;
            }
        }
        #endregion
        #region function ************************************
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_MisCopyScene _data = new Tab_MisCopyScene();
            _data.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _data.m_MonsterCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MONSTERCOUNT]);
            _data.m_NpcGroupID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NPCGROUPID_1]);
            _data.m_NpcGroupID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NPCGROUPID_2]);
            _data.m_SceneID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCENEID]);
            _data.m_TVID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TVID_1]);
            _data.m_TVID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TVID_2]);
            _data.m_TVID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TVID_3]);
            _data.m_ZhuZhanGoupID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHUZHANGOUPID]);
            if (_hash.ContainsKey(skey))
            {
                List<object> list1 = _hash[skey];
                list1.Add(_data);
            }
            else
            {
                List<object> list2 = new List<object>();
                list2.Add(_data);
                _hash.Add(skey, list2);
            }
        }
        #endregion
    }
}
