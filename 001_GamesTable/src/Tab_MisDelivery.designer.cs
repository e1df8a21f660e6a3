using System.Collections.Generic;



namespace Games.Table
{
    /// <summary>
         /// 任务完成条件为:传物
         /// </summary>
    [System.Serializable]
    public class Tab_MisDelivery
    {
        const string TAB_FILE_DATA = @"Table/MisDelivery.txt";
        private int m_Id;
        private int m_IsDelItem;
        private int m_ItemCount;
        private int m_ItemID;
        private int m_TVID;

        public Tab_MisDelivery()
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
            ID_ITEMID = 2,          // [属性名：ItemID][描述：物品ID][数据类型：System.Int32]
            ID_ITEMCOUNT,           // [属性名：ItemCount][描述：数量][数据类型：System.Int32]
            ID_ISDELITEM,           // [属性名：IsDelItem][描述：完成后是否划掉][数据类型：System.Int32]
            ID_TVID,                // [属性名：TVID][描述：TV对象ID][数据类型：System.Int32]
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
        public int IsDelItem
        {
            get
            {
                return this.m_IsDelItem;
            }
        }
        public int ItemCount
        {
            get
            {
                return this.m_ItemCount;
            }
        }
        public int ItemID
        {
            get
            {
                return this.m_ItemID;
            }
        }
        public int TVID
        {
            get
            {
                return this.m_TVID;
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
            Tab_MisDelivery _data = new Tab_MisDelivery();
            _data.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _data.m_IsDelItem = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISDELITEM]);
            _data.m_ItemCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMCOUNT]);
            _data.m_ItemID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID]);
            _data.m_TVID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TVID]);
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
