using System.Collections.Generic;



namespace Games.Table
{
    /// <summary>
         /// 出题问答A
         /// </summary>
    [System.Serializable]
    public class Tab_MasterAnswerReward
    {
        const string TAB_FILE_DATA = @"Table/MasterAnswerReward.txt";
        private int m_Id;
        private int m_RewardItemCount;
        private int m_RewardItemID;

        public Tab_MasterAnswerReward()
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
            ID_ID,                  // [属性名：ID][描述：回合数][数据类型：System.Int32]
            ID_REWARDITEMID = 2,    // [属性名：RewardItemID][描述：奖励道具][数据类型：System.Int32]
            ID_REWARDITEMCOUNT,     // [属性名：RewardItemCount][描述：奖励数量][数据类型：System.Int32]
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
        public int RewardItemCount
        {
            get
            {
                return this.m_RewardItemCount;
            }
        }
        public int RewardItemID
        {
            get
            {
                return this.m_RewardItemID;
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
            Tab_MasterAnswerReward _data = new Tab_MasterAnswerReward();
            _data.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _data.m_RewardItemCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REWARDITEMCOUNT]);
            _data.m_RewardItemID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REWARDITEMID]);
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
