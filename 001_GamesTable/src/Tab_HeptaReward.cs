/*
 * Holds one row of HeptaReward.txt: a rank type, a group, a position range, two title ids, bound
 * yuanbao, gold and silver amounts, and three item/count reward pairs. TableManager.ReaderPList
 * reads the file and hands each row to SerializableTable. That method checks the width, parses
 * every used column as an integer and appends the instance to the list under the row key. The
 * repeated fields live in fixed-size arrays, which callers read through the Count methods and the
 * bounds-checked byIndex accessors.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_HeptaReward 
    {
        private const string TAB_FILE_DATA = "Table/HeptaReward.txt";
        
        /// <summary>
        /// Column 1 is never read but is still counted, so rows need 17 cells. Titles use columns 6
        /// and 7. Reward pairs alternate item then count from column 11: pair 1 is columns 11 and
        /// 12, and pair 3 is columns 15 and 16.
        /// </summary>
        private enum _ID
        {       
            INVLAID_INDEX = -1, 
            ID_ID = 0, 
            ID_RANKTYPE = 2, 
            ID_GROUP = 3, 
            ID_POSMIN = 4, 
            ID_POSMAX = 5, 
            ID_TITLEID1 = 6, 
            ID_TITLEID2 = 7, 
            ID_BINDYUANBAO = 8, 
            ID_GOLD = 9, 
            ID_SILVER = 10, 
            ID_REWARDITEMID1 = 11, 
            ID_REWARDITEMCOUNT1 = 12, 
            ID_REWARDITEMID2 = 13, 
            ID_REWARDITEMCOUNT2 = 14, 
            ID_REWARDITEMID3 = 15, 
            ID_REWARDITEMCOUNT3 = 16, 
            MAX_RECORD = 17, 
        }
    
        
        // 元宝奖励（绑定），0表示无奖励
        private int m_BindYuanBao;
        
        // 金币（整数不带单位大体万为单位）
        private int m_Gold;
        
        // 奖励分组
        private int m_Group;
        
        // 编号
        private int m_Id;
        
        // 第三行填写排名最大值  八仙斗法时填0
        private int m_PosMax;
        
        // 第三行填写排名最小值  八仙斗法时填0
        private int m_PosMin;
        
        // 排行榜类型
        private int m_RankType;
        
        // 额外物品奖励,-1表示无奖励
        private int[] m_RewardItemCount = new int[3];
        
        // 额外物品奖励,-1表示无奖励
        private int[] m_RewardItemID = new int[3];
        
        // 银币（整数不带单位大体万为单位）
        private int m_Silver;
        
        // 称号 ,-1表示无奖励
        private int[] m_TitleId = new int[2];
        
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        
        // 元宝奖励（绑定），0表示无奖励
        public int BindYuanBao
        {
            get{ return m_BindYuanBao; }
        }
        
        // 金币（整数不带单位大体万为单位）
        public int Gold
        {
            get{ return m_Gold; }
        }
        
        // 奖励分组
        public int Group
        {
            get{ return m_Group; }
        }
        
        // 编号
        public int Id
        {
            get{ return m_Id; }
        }
        
        // 第三行填写排名最大值  八仙斗法时填0
        public int PosMax
        {
            get{ return m_PosMax; }
        }
        
        // 第三行填写排名最小值  八仙斗法时填0
        public int PosMin
        {
            get{ return m_PosMin; }
        }
        
        // 排行榜类型
        public int RankType
        {
            get{ return m_RankType; }
        }
        
        // 额外物品奖励,-1表示无奖励
        public int getRewardItemCountCount()
        {
            // This must stay equal to the length of m_RewardItemCount and to the bound checked in
            // GetRewardItemCountbyIndex.
            return 3;
        }
        
        /// <summary>
        /// Indexes 0, 1 and 2 return the counts parsed from columns 12, 14 and 16. Any other index
        /// returns -1, the same value the field comment uses for no reward.
        /// </summary>
        public int GetRewardItemCountbyIndex(int idx)
        {
            if(idx >= 0 && idx < 3)
                return m_RewardItemCount[idx];
           
            return -1;
        }
        
        // 额外物品奖励,-1表示无奖励
        public int getRewardItemIDCount()
        {
            // This matches the three-slot m_RewardItemID array and the bound in
            // GetRewardItemIDbyIndex.
            return 3;
        }
        
        /// <summary>
        /// Index i in the range 0 to 2 returns the item id from column 11 + 2i, so index 1 reads
        /// column 13. An index out of range gives -1.
        /// </summary>
        public int GetRewardItemIDbyIndex(int idx)
        {
            if(idx >= 0 && idx < 3)
                return m_RewardItemID[idx];
           
            return -1;
        }
        
        // 银币（整数不带单位大体万为单位）
        public int Silver
        {
            get{ return m_Silver; }
        }
        
        // 称号 ,-1表示无奖励
        public int getTitleIdCount()
        {
            // There are two title slots, filled from columns 6 and 7.
            return 2;
        }
        
        /// <summary>
        /// An index outside 0 to 1 returns -1. A caller that loops past getTitleIdCount therefore
        /// gets the no-title value rather than an exception.
        /// </summary>
        public int GetTitleIdbyIndex(int idx)
        {
            if(idx >= 0 && idx < 2)
                return m_TitleId[idx];
           
            return -1;
        }
        
        public Tab_HeptaReward()
        {
        }
        
        /// <summary>
        /// Returns true or throws. A false result from TableManager.ReaderPList is raised as a
        /// TableException.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
                throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {       
            // The width check runs before any parsing, so a malformed row leaves _hash unchanged.
            if(valuesList.Length != (int)_ID.MAX_RECORD)
                 throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length));
                 
            Tab_HeptaReward _kInstance = new Tab_HeptaReward();
            
            _kInstance.m_BindYuanBao = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BINDYUANBAO]);
            _kInstance.m_Gold = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GOLD]);
            _kInstance.m_Group = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GROUP]);
            _kInstance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _kInstance.m_PosMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_POSMAX]);
            _kInstance.m_PosMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_POSMIN]);
            _kInstance.m_RankType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RANKTYPE]);
            // Slot k takes the _ID entry numbered k+1, so slot 0 holds ID_REWARDITEMCOUNT1. This
            // is why index 0 in the getters means the first reward.
            _kInstance.m_RewardItemCount[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REWARDITEMCOUNT1]);
            _kInstance.m_RewardItemCount[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REWARDITEMCOUNT2]);
            _kInstance.m_RewardItemCount[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REWARDITEMCOUNT3]);
            _kInstance.m_RewardItemID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REWARDITEMID1]);
            _kInstance.m_RewardItemID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REWARDITEMID2]);
            _kInstance.m_RewardItemID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REWARDITEMID3]);
            _kInstance.m_Silver = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SILVER]);
            // Titles follow the same shift: slot 0 is ID_TITLEID1 in column 6, and slot 1 is
            // ID_TITLEID2 in column 7.
            _kInstance.m_TitleId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TITLEID1]);
            _kInstance.m_TitleId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TITLEID2]);
            
            // Rows that share a key accumulate in one list in arrival order rather than replacing
            // each other.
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
