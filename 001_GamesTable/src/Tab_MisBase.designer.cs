using System.Collections.Generic;



namespace Games.Table
{
    /// <summary>
         /// 任务任务属性
         /// </summary>
    [System.Serializable]
    public class Tab_MisBase
    {
        const string TAB_FILE_DATA = @"Table/MisBase.txt";
        private int m_BonusID;
        private int m_ChapterID;
        private int m_Id;
        private int m_IsCanAskHelp;
        private int m_IsChangeJobBefore;
        private int m_IsClientMis;
        private int m_LimitID;
        private int m_LogicID;
        private int m_LogicType;
        private int m_MisType;
        private int[] m_NextMisID = new int[6];
        private int m_ScriptID;

        public Tab_MisBase()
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
            ID_ID,                  // [属性名：ID][描述：任务ID][数据类型：System.Int32]
            ID_LIMITID = 2,         // [属性名：LimitID][描述：接受条件][数据类型：System.Int32]
            ID_BONUSID,             // [属性名：BonusID][描述：完成后续任务][数据类型：System.Int32]
            ID_MISTYPE,             // [属性名：MisType][描述：任务类型][数据类型：System.Int32]
            ID_LOGICTYPE,           // [属性名：LogicType][描述：子类型][数据类型：System.Int32]
            ID_LOGICID,             // [属性名：LogicID][描述：子类型id][数据类型：System.Int32]
            ID_SCRIPTID,            // [属性名：ScriptID][描述：对白id][数据类型：System.Int32]
            ID_NEXTMISID0,          // [属性名：NextMisID0][描述：下一任务id][数据类型：System.Int32]
            ID_NEXTMISID1,          // [属性名：NextMisID1][描述：下一任务id][数据类型：System.Int32]
            ID_NEXTMISID2,          // [属性名：NextMisID2][描述：下一任务id][数据类型：System.Int32]
            ID_NEXTMISID3,          // [属性名：NextMisID3][描述：下一任务id][数据类型：System.Int32]
            ID_NEXTMISID4,          // [属性名：NextMisID4][描述：下一任务id][数据类型：System.Int32]
            ID_NEXTMISID5,          // [属性名：NextMisID5][描述：下一任务id][数据类型：System.Int32]
            ID_CHAPTERID,           // [属性名：ChapterID][描述：任务链ID][数据类型：System.Int32]
            ID_ISCLIENTMIS,         // [属性名：IsClientMis][描述：默认值为0    开机接的任务为1][数据类型：System.Int32]
            ID_ISCANASKHELP,        // [属性名：IsCanAskHelp][描述：是否可助战][数据类型：System.Int32]
            ID_ISCHANGEJOBBEFORE,   // [属性名：IsChangeJobBefore][描述：转职前的任务][数据类型：System.Int32]
            MAX_RECORD
        }
        #endregion
        #region property ************************************
        public int BonusID
        {
            get
            {
                return this.m_BonusID;
            }
        }
        public int ChapterID
        {
            get
            {
                return this.m_ChapterID;
            }
        }
        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }
        public int IsCanAskHelp
        {
            get
            {
                return this.m_IsCanAskHelp;
            }
        }
        public int IsChangeJobBefore
        {
            get
            {
                return this.m_IsChangeJobBefore;
            }
        }
        public int IsClientMis
        {
            get
            {
                return this.m_IsClientMis;
            }
        }
        public int LimitID
        {
            get
            {
                return this.m_LimitID;
            }
        }
        public int LogicID
        {
            get
            {
                return this.m_LogicID;
            }
        }
        public int LogicType
        {
            get
            {
                return this.m_LogicType;
            }
        }
        public int MisType
        {
            get
            {
                return this.m_MisType;
            }
        }
        public int getNextMisIDCount()
        {
            return 6;
        }
        public int GetNextMisIDbyIndex(int idx)
        {
            if (idx < 0 || idx >= 6)
            {
                return -1;
            }
            return this.m_NextMisID[idx];
        }
        public int ScriptID
        {
            get
            {
                return this.m_ScriptID;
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
            Tab_MisBase _data = new Tab_MisBase();
            _data.m_BonusID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BONUSID]);
            _data.m_ChapterID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CHAPTERID]);
            _data.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _data.m_IsCanAskHelp = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISCANASKHELP]);
            _data.m_IsChangeJobBefore = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISCHANGEJOBBEFORE]);
            _data.m_IsClientMis = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISCLIENTMIS]);
            _data.m_LimitID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LIMITID]);
            _data.m_LogicID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LOGICID]);
            _data.m_LogicType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LOGICTYPE]);
            _data.m_MisType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MISTYPE]);
            _data.m_NextMisID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEXTMISID0]);
            _data.m_NextMisID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEXTMISID1]);
            _data.m_NextMisID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEXTMISID2]);
            _data.m_NextMisID[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEXTMISID3]);
            _data.m_NextMisID[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEXTMISID4]);
            _data.m_NextMisID[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEXTMISID5]);
            _data.m_ScriptID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCRIPTID]);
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
