using System.Collections.Generic;



namespace Games.Table
{
    /// <summary>
         /// 任务奖励
         /// </summary>
    [System.Serializable]
    public class Tab_MisBonus
    {
        const string TAB_FILE_DATA = @"Table/MisBonus.txt";
        private int m_BindYuanBao;
        private int m_ChoosedID;
        private int m_Exp;
        private int m_Id;
        private int[] m_ItemID = new int[3];
        private int[] m_ItemNum = new int[3];
        private int m_Money;
        private int[] m_ProItemID = new int[5];
        private int[] m_ProNum = new int[5];
        private int m_TitleID;
        private int[] m_ToolID = new int[2];
        private int[] m_ToolNum = new int[2];

        public Tab_MisBonus()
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
            ID_ID,                  // [属性名：ID][描述：奖励ID][数据类型：System.Int32]
            ID_MONEY = 2,           // [属性名：Money][描述：收益][数据类型：System.Int32]
            ID_BINDYUANBAO,         // [属性名：BindYuanBao][描述：绑定元宝][数据类型：System.Int32]
            ID_EXP,                 // [属性名：Exp][描述：经验][数据类型：System.Int32]
            ID_TITLEID,             // [属性名：TitleID][描述：称号ID][数据类型：System.Int32]
            ID_TOOLID1,             // [属性名：ToolID1][描述：工具ID1][数据类型：System.Int32]
            ID_TOOLNUM1,            // [属性名：ToolNum1][描述：工具数量1][数据类型：System.Int32]
            ID_TOOLID2,             // [属性名：ToolID2][描述：工具ID2][数据类型：System.Int32]
            ID_TOOLNUM2,            // [属性名：ToolNum2][描述：工具数量2][数据类型：System.Int32]
            ID_PROITEMID1,          // [属性名：ProItemID1][描述：进度物品1][数据类型：System.Int32]
            ID_PRONUM1,             // [属性名：ProNum1][描述：进度数量1][数据类型：System.Int32]
            ID_PROITEMID2,          // [属性名：ProItemID2][描述：进度物品2][数据类型：System.Int32]
            ID_PRONUM2,             // [属性名：ProNum2][描述：进度数量2][数据类型：System.Int32]
            ID_PROITEMID3,          // [属性名：ProItemID3][描述：进度物品3][数据类型：System.Int32]
            ID_PRONUM3,             // [属性名：ProNum3][描述：进度数量3][数据类型：System.Int32]
            ID_PROITEMID4,          // [属性名：ProItemID4][描述：进度物品4][数据类型：System.Int32]
            ID_PRONUM4,             // [属性名：ProNum4][描述：进度数量4][数据类型：System.Int32]
            ID_PROITEMID5,          // [属性名：ProItemID5][描述：进度物品5][数据类型：System.Int32]
            ID_PRONUM5,             // [属性名：ProNum5][描述：进度数量5][数据类型：System.Int32]
            ID_CHOOSEDID,           // [属性名：ChoosedID][描述：选择型奖励组任务奖励库ID][数据类型：System.Int32]
            ID_ITEMID0,             // [属性名：ItemID0][描述：物品ID0][数据类型：System.Int32]
            ID_ITEMNUM0,            // [属性名：ItemNum0][描述：物品数量0][数据类型：System.Int32]
            ID_ITEMID1,             // [属性名：ItemID1][描述：物品ID1][数据类型：System.Int32]
            ID_ITEMNUM1,            // [属性名：ItemNum1][描述：物品数量1][数据类型：System.Int32]
            ID_ITEMID2,             // [属性名：ItemID2][描述：物品ID2][数据类型：System.Int32]
            ID_ITEMNUM2,            // [属性名：ItemNum2][描述：物品数量2][数据类型：System.Int32]
            MAX_RECORD
        }
        #endregion
        #region property ************************************
        public int BindYuanBao
        {
            get
            {
                return this.m_BindYuanBao;
            }
        }
        public int ChoosedID
        {
            get
            {
                return this.m_ChoosedID;
            }
        }
        public int Exp
        {
            get
            {
                return this.m_Exp;
            }
        }
        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }
        public int getItemIDCount()
        {
            return 3;
        }
        public int GetItemIDbyIndex(int idx)
        {
            if (idx < 0 || idx >= 3)
            {
                return -1;
            }
            return this.m_ItemID[idx];
        }
        public int getItemNumCount()
        {
            return 3;
        }
        public int GetItemNumbyIndex(int idx)
        {
            if (idx < 0 || idx >= 3)
            {
                return -1;
            }
            return this.m_ItemNum[idx];
        }
        public int Money
        {
            get
            {
                return this.m_Money;
            }
        }
        public int getProItemIDCount()
        {
            return 5;
        }
        public int GetProItemIDbyIndex(int idx)
        {
            if (idx < 0 || idx >= 5)
            {
                return -1;
            }
            return this.m_ProItemID[idx];
        }
        public int getProNumCount()
        {
            return 5;
        }
        public int GetProNumbyIndex(int idx)
        {
            if (idx < 0 || idx >= 5)
            {
                return -1;
            }
            return this.m_ProNum[idx];
        }
        public int TitleID
        {
            get
            {
                return this.m_TitleID;
            }
        }
        public int getToolIDCount()
        {
            return 2;
        }
        public int GetToolIDbyIndex(int idx)
        {
            if (idx < 0 || idx >= 2)
            {
                return -1;
            }
            return this.m_ToolID[idx];
        }
        public int getToolNumCount()
        {
            return 2;
        }
        public int GetToolNumbyIndex(int idx)
        {
            if (idx < 0 || idx >= 2)
            {
                return -1;
            }
            return this.m_ToolNum[idx];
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
            Tab_MisBonus _data = new Tab_MisBonus();
            _data.m_BindYuanBao = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BINDYUANBAO]);
            _data.m_ChoosedID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CHOOSEDID]);
            _data.m_Exp = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EXP]);
            _data.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _data.m_ItemID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID0]);
            _data.m_ItemID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID1]);
            _data.m_ItemID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID2]);
            _data.m_ItemNum[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM0]);
            _data.m_ItemNum[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM1]);
            _data.m_ItemNum[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM2]);
            _data.m_Money = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MONEY]);
            _data.m_ProItemID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROITEMID1]);
            _data.m_ProItemID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROITEMID2]);
            _data.m_ProItemID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROITEMID3]);
            _data.m_ProItemID[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROITEMID4]);
            _data.m_ProItemID[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROITEMID5]);
            _data.m_ProNum[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRONUM1]);
            _data.m_ProNum[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRONUM2]);
            _data.m_ProNum[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRONUM3]);
            _data.m_ProNum[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRONUM4]);
            _data.m_ProNum[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRONUM5]);
            _data.m_TitleID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TITLEID]);
            _data.m_ToolID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TOOLID1]);
            _data.m_ToolID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TOOLID2]);
            _data.m_ToolNum[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TOOLNUM1]);
            _data.m_ToolNum[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TOOLNUM2]);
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
