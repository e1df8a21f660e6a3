using System.Collections.Generic;



namespace Games.Table
{
    /// <summary>
         /// 出题问答A
         /// </summary>
    [System.Serializable]
    public class Tab_MasterLableGroup
    {
        const string TAB_FILE_DATA = @"Table/MasterLableGroup.txt";
        private string m_GroupName;
        private int m_Id;
        private int[] m_LableID = new int[10];

        public Tab_MasterLableGroup()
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
            ID_ID,                  // [属性名：ID][描述：组ID][数据类型：System.Int32]
            ID_GROUPNAME = 2,       // [属性名：GroupName][描述：组名字][数据类型：System.String]
            ID_LABLEID1,            // [属性名：LableID1][描述：标签ID1][数据类型：System.Int32]
            ID_LABLEID2,            // [属性名：LableID2][描述：标签ID2][数据类型：System.Int32]
            ID_LABLEID3,            // [属性名：LableID3][描述：标签ID3][数据类型：System.Int32]
            ID_LABLEID4,            // [属性名：LableID4][描述：标签ID4][数据类型：System.Int32]
            ID_LABLEID5,            // [属性名：LableID5][描述：标签ID5][数据类型：System.Int32]
            ID_LABLEID6,            // [属性名：LableID6][描述：标签ID6][数据类型：System.Int32]
            ID_LABLEID7,            // [属性名：LableID7][描述：标签ID7][数据类型：System.Int32]
            ID_LABLEID8,            // [属性名：LableID8][描述：标签ID8][数据类型：System.Int32]
            ID_LABLEID9,            // [属性名：LableID9][描述：标签ID9][数据类型：System.Int32]
            ID_LABLEID10,           // [属性名：LableID10][描述：标签ID10][数据类型：System.Int32]
            MAX_RECORD
        }
        #endregion
        #region property ************************************
        public string GroupName
        {
            get
            {
                return this.m_GroupName;
            }
        }
        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }
        public int getLableIDCount()
        {
            return 10;
        }
        public int GetLableIDbyIndex(int idx)
        {
            if (idx < 0 || idx >= 10)
            {
                return -1;
            }
            return this.m_LableID[idx];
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
            Tab_MasterLableGroup _data = new Tab_MasterLableGroup();
            _data.m_GroupName = valuesList[(int)_ID.ID_GROUPNAME];
            _data.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _data.m_LableID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LABLEID1]);
            _data.m_LableID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LABLEID2]);
            _data.m_LableID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LABLEID3]);
            _data.m_LableID[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LABLEID4]);
            _data.m_LableID[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LABLEID5]);
            _data.m_LableID[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LABLEID6]);
            _data.m_LableID[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LABLEID7]);
            _data.m_LableID[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LABLEID8]);
            _data.m_LableID[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LABLEID9]);
            _data.m_LableID[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LABLEID10]);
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
