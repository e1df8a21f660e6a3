/*
 * Holds one row of GuildStuffFightPlayerAward.txt: a point range, bound yuanbao, gold and silver
 * amounts, and up to five item/count reward pairs. TableManager.ReaderPList reads the file and
 * calls SerializableTable for each row. That method checks the width, parses every used column as
 * an integer and appends the instance to the list stored under the row key. The five pairs are
 * held in two parallel arrays filled from alternating columns. Callers walk them with the Count
 * methods and the byIndex accessors instead of reaching the arrays directly.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_GuildStuffFightPlayerAward 
    {
        private const string TAB_FILE_DATA = "Table/GuildStuffFightPlayerAward.txt";
        
        /// <summary>
        /// Column 1 is skipped and never read, but MAX_RECORD counts it, so each row needs 17
        /// cells. Reward pairs alternate item then count starting at column 7: pair 1 is columns 7
        /// and 8, and pair 5 is columns 15 and 16.
        /// </summary>
        private enum _ID
        {       
            INVLAID_INDEX = -1, 
            ID_ID = 0, 
            ID_NEEDPOINTMIN = 2, 
            ID_NEEDPOINTMAX = 3, 
            ID_BINDYUANBAO = 4, 
            ID_GOLD = 5, 
            ID_SILVER = 6, 
            ID_AWARDITEMID_1 = 7, 
            ID_AWARDCOUNT_1 = 8, 
            ID_AWARDITEMID_2 = 9, 
            ID_AWARDCOUNT_2 = 10, 
            ID_AWARDITEMID_3 = 11, 
            ID_AWARDCOUNT_3 = 12, 
            ID_AWARDITEMID_4 = 13, 
            ID_AWARDCOUNT_4 = 14, 
            ID_AWARDITEMID_5 = 15, 
            ID_AWARDCOUNT_5 = 16, 
            MAX_RECORD = 17, 
        }
    
        
        // 绑定元宝
        private int m_BindYuanBao;
        
        // 物品数3，-1表示无奖励
        private int[] m_AwardCount = new int[5];
        
        // 物品id3，-1表示无奖励
        private int[] m_AwardItemID = new int[5];
        
        // 金币（整数不带单位大体万为单位）
        private int m_Gold;
        
        // 编号
        private int m_Id;
        
        // 奖励贡献分区最大值	没有奖励则两个等于-1
        private int m_NeedPointMax;
        
        // 奖励贡献分区最小值	没有奖励则两个等于-1
        private int m_NeedPointMin;
        
        // 银币（整数不带单位大体万为单位）
        private int m_Silver;
        
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        
        // 物品数3，-1表示无奖励
        public int getAwardCountCount()
        {
            // This value is fixed at the array length. It must change together with the array
            // size, the pair entries in _ID and the bound checked in GetAwardCountbyIndex.
            return 5;
        }
        
        /// <summary>
        /// Indexes 0 through 4 return the count parsed for pairs 1 through 5; for example, index 0
        /// reads column 8. Any other index, such as 5 or -1, returns -1 instead of throwing, which
        /// is the same value the field comment uses for no reward.
        /// </summary>
        public int GetAwardCountbyIndex(int idx)
        {
            if(idx >= 0 && idx < 5)
                return m_AwardCount[idx];
           
            return -1;
        }
        
        // 物品id3，-1表示无奖励
        public int getAwardItemIDCount()
        {
            return 5;
        }
        
        /// <summary>
        /// Uses the same bounds as GetAwardCountbyIndex. Index i returns the item id taken from
        /// column 7 + 2i, so index 2 reads column 11, and an index outside 0 to 4 yields -1.
        /// </summary>
        public int GetAwardItemIDbyIndex(int idx)
        {
            if(idx >= 0 && idx < 5)
                return m_AwardItemID[idx];
           
            return -1;
        }
        
        // 绑定元宝
        public int BindYuanBao
        {
            get{ return m_BindYuanBao; }
        }
        
        // 金币（整数不带单位大体万为单位）
        public int Gold
        {
            get{ return m_Gold; }
        }
        
        // 编号
        public int Id
        {
            get{ return m_Id; }
        }
        
        // 奖励贡献分区最大值	没有奖励则两个等于-1
        public int NeedPointMax
        {
            get{ return m_NeedPointMax; }
        }
        
        // 奖励贡献分区最小值	没有奖励则两个等于-1
        public int NeedPointMin
        {
            get{ return m_NeedPointMin; }
        }
        
        // 银币（整数不带单位大体万为单位）
        public int Silver
        {
            get{ return m_Silver; }
        }
        
        public Tab_GuildStuffFightPlayerAward()
        {
        }
        
        /// <summary>
        /// Returns true or throws. A false result from TableManager.ReaderPList becomes a
        /// TableException rather than a false return value.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
                throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {       
            // The check runs before the instance is built, so a short or long row throws and adds
            // nothing to _hash.
            if(valuesList.Length != (int)_ID.MAX_RECORD)
                 throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length));
                 
            Tab_GuildStuffFightPlayerAward _kInstance = new Tab_GuildStuffFightPlayerAward();
            
            // Array slot k takes the column of pair k+1, so slot 0 holds AWARDCOUNT_1. This
            // one-step shift is what makes index 0 in the byIndex getters mean the first reward.
            _kInstance.m_AwardCount[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDCOUNT_1]);
            _kInstance.m_AwardCount[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDCOUNT_2]);
            _kInstance.m_AwardCount[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDCOUNT_3]);
            _kInstance.m_AwardCount[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDCOUNT_4]);
            _kInstance.m_AwardCount[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDCOUNT_5]);
            _kInstance.m_AwardItemID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDITEMID_1]);
            _kInstance.m_AwardItemID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDITEMID_2]);
            _kInstance.m_AwardItemID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDITEMID_3]);
            _kInstance.m_AwardItemID[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDITEMID_4]);
            _kInstance.m_AwardItemID[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDITEMID_5]);
            _kInstance.m_BindYuanBao = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BINDYUANBAO]);
            _kInstance.m_Gold = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GOLD]);
            _kInstance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _kInstance.m_NeedPointMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDPOINTMAX]);
            _kInstance.m_NeedPointMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDPOINTMIN]);
            _kInstance.m_Silver = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SILVER]);
            
            // Instances that share a key are appended to one list in arrival order rather than
            // overwriting each other.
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
