/*
 * Holds one row of GuildWarWeekReward.txt: a guild rank, a level range, a title item id and a gem
 * item id. TableManager.ReaderPList reads the file and calls SerializableTable for each row. That
 * method checks the width, parses all six used columns as integers and appends the instance to the
 * list stored under the row key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_GuildWarWeekReward 
    {
        private const string TAB_FILE_DATA = "Table/GuildWarWeekReward.txt";
        
        /// <summary>
        /// Column 1 is never read, but MAX_RECORD counts it, so every row must have exactly seven
        /// cells.
        /// </summary>
        private enum _ID
        {       
            INVLAID_INDEX = -1, 
            ID_ID = 0, 
            ID_GUILDRANK = 2, 
            ID_LEVELMIN = 3, 
            ID_LEVELMAX = 4, 
            ID_TITLEITEMID = 5, 
            ID_GEMITEMID = 6, 
            MAX_RECORD = 7, 
        }
    
        
        // 宝石奖励   礼券1
        private int m_GemItemID;
        
        // 联盟排名奖励
        private int m_GuildRank;
        
        // 编号
        private int m_Id;
        
        // 最大等级
        private int m_LevelMax;
        
        // 最小等级
        private int m_LevelMin;
        
        // 称号卷奖励
        private int m_TitleItemID;
        
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        
        // 宝石奖励   礼券1
        public int GemItemID
        {
            get{ return m_GemItemID; }
        }
        
        // 联盟排名奖励
        public int GuildRank
        {
            get{ return m_GuildRank; }
        }
        
        // 编号
        public int Id
        {
            get{ return m_Id; }
        }
        
        // 最大等级
        public int LevelMax
        {
            get{ return m_LevelMax; }
        }
        
        // 最小等级
        public int LevelMin
        {
            get{ return m_LevelMin; }
        }
        
        // 称号卷奖励
        public int TitleItemID
        {
            get{ return m_TitleItemID; }
        }
        
        public Tab_GuildWarWeekReward()
        {
        }
        
        /// <summary>
        /// Passes SerializableTable to TableManager.ReaderPList as the callback for each row. A
        /// reader failure becomes a TableException, so a normal return is always true.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
                throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {       
            // For example, a row with six cells throws here, and nothing from it is added to
            // _hash.
            if(valuesList.Length != (int)_ID.MAX_RECORD)
                 throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length));
                 
            Tab_GuildWarWeekReward _kInstance = new Tab_GuildWarWeekReward();
            
            // The columns are read by fixed _ID index, so assigning them in name order gives the
            // same result as column order.
            _kInstance.m_GemItemID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GEMITEMID]);
            _kInstance.m_GuildRank = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GUILDRANK]);
            _kInstance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _kInstance.m_LevelMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELMAX]);
            _kInstance.m_LevelMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELMIN]);
            _kInstance.m_TitleItemID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TITLEITEMID]);
            
            // Rows that share a key are appended to the same list in arrival order rather than
            // overwriting one another.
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
