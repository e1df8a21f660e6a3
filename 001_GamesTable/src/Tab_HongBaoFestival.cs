/*
 * Holds one row of HongBaoFestival.txt: the id and count of an item to consume, a bound yuanbao
 * amount and a rob count. TableManager.ReaderPList reads the file and calls SerializableTable for
 * each row. That method checks the width, parses the five used columns as integers and appends the
 * instance to the list under the row key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_HongBaoFestival 
    {
        private const string TAB_FILE_DATA = "Table/HongBaoFestival.txt";
        
        /// <summary>
        /// Column 1 is never read but is still counted, so each row needs six cells. In the file
        /// the item id (column 2) comes before its count (column 3).
        /// </summary>
        private enum _ID
        {       
            INVLAID_INDEX = -1, 
            ID_ID = 0, 
            ID_CONSUMEITEMID = 2, 
            ID_CONSUMEITEMCOUNT = 3, 
            ID_BINDYUANBAO = 4, 
            ID_ROBCOUNT = 5, 
            MAX_RECORD = 6, 
        }
    
        
        // 绑定元宝
        private int m_BindYuanBao;
        
        // 消耗鉴玩物品数量
        private int m_ConsumeItemCount;
        
        // 消耗鉴玩物品id
        private int m_ConsumeItemID;
        
        // 编号
        private int m_Id;
        
        // 获得的个数
        private int m_RobCount;
        
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        
        // 绑定元宝
        public int BindYuanBao
        {
            get{ return m_BindYuanBao; }
        }
        
        // 消耗鉴玩物品数量
        public int ConsumeItemCount
        {
            get{ return m_ConsumeItemCount; }
        }
        
        // 消耗鉴玩物品id
        public int ConsumeItemID
        {
            get{ return m_ConsumeItemID; }
        }
        
        // 编号
        public int Id
        {
            get{ return m_Id; }
        }
        
        // 获得的个数
        public int RobCount
        {
            get{ return m_RobCount; }
        }
        
        public Tab_HongBaoFestival()
        {
        }
        
        /// <summary>
        /// Uses SerializableTable as the callback for each row. A reader failure becomes a
        /// TableException, so this method only ever returns true.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
                throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {       
            // A row of any other width, for example five cells, throws here before an instance is
            // filled.
            if(valuesList.Length != (int)_ID.MAX_RECORD)
                 throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length));
                 
            Tab_HongBaoFestival _kInstance = new Tab_HongBaoFestival();
            
            _kInstance.m_BindYuanBao = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BINDYUANBAO]);
            _kInstance.m_ConsumeItemCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CONSUMEITEMCOUNT]);
            _kInstance.m_ConsumeItemID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CONSUMEITEMID]);
            _kInstance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _kInstance.m_RobCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ROBCOUNT]);
            
            // Several rows under one key are kept together in a single list, in the order they are
            // read.
            if(_hash.ContainsKey(skey))
            {
            	List<object> _list = _hash[skey];
            	_list.Add(_kInstance);
            }
            else
            {
            	List<object> _list = new List<object>();
            	_list.Add(_kInstance);
            	_hash.Add(skey, _list);
            }       
        }        
    }
}
