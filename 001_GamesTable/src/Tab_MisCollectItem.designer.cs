using System.Collections.Generic;



namespace Games.Table
{
    /// <summary>
         /// 任务完成条件为欧收集物品用
         /// </summary>
    [System.Serializable]
    public class Tab_MisCollectItem
    {
        const string TAB_FILE_DATA = @"Table/MisCollectItem.txt";
        private int m_Id;
        private int m_IsDelAbandon;
        private int m_ItemCount;
        private int m_ItemDataID;

        public Tab_MisCollectItem()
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
            ID_ID,                  // [属性名：ID][描述：ID][数据类型：System.Int32]
            ID_ITEMDATAID = 2,      // [属性名：ItemDataID][描述：物品ID][数据类型：System.Int32]
            ID_ITEMCOUNT,           // [属性名：ItemCount][描述：数量][数据类型：System.Int32]
            ID_ISDELABANDON,        // [属性名：IsDelAbandon][描述：是否完成后划掉][数据类型：System.Int32]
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
        public int IsDelAbandon
        {
            get
            {
                return this.m_IsDelAbandon;
            }
        }
        public int ItemCount
        {
            get
            {
                return this.m_ItemCount;
            }
        }
        public int ItemDataID
        {
            get
            {
                return this.m_ItemDataID;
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
            Tab_MisCollectItem _data = new Tab_MisCollectItem();
            _data.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _data.m_IsDelAbandon = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISDELABANDON]);
            _data.m_ItemCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMCOUNT]);
            _data.m_ItemDataID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMDATAID]);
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
