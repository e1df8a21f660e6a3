using System.Collections.Generic;



namespace Games.Table
{
    /// <summary>
         /// 任务链
         /// </summary>
    [System.Serializable]
    public class Tab_MisChapter
    {
        const string TAB_FILE_DATA = @"Table/MisChapter.txt";
        private string m_ChapterDec;
        private int m_ChapterID;
        private string m_ChapterName;
        private int m_Id;
        private int m_IsInMain;
        private int m_ProID;
        private string m_Section;

        public Tab_MisChapter()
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
            ID_ID,                  // [属性名：ID][描述：记录ID][数据类型：System.Int32]
            ID_SECTION = 2,         // [属性名：Section][描述：任务链段落][数据类型：System.String]
            ID_PROID,               // [属性名：ProID][描述：进度条ID][数据类型：System.Int32]
            ID_ISINMAIN,            // [属性名：IsInMain][描述：是否在主界面显示][数据类型：System.Int32]
            ID_CHAPTERID,           // [属性名：ChapterID][描述：标识任务链的ID][数据类型：System.Int32]
            ID_CHAPTERNAME,         // [属性名：ChapterName][描述：任务链名][数据类型：System.String]
            ID_CHAPTERDEC,          // [属性名：ChapterDec][描述：任务链描述信息][数据类型：System.String]
            MAX_RECORD
        }
        #endregion
        #region property ************************************
        public string ChapterDec
        {
            get
            {
                return this.m_ChapterDec;
            }
        }
        public int ChapterID
        {
            get
            {
                return this.m_ChapterID;
            }
        }
        public string ChapterName
        {
            get
            {
                return this.m_ChapterName;
            }
        }
        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }
        public int IsInMain
        {
            get
            {
                return this.m_IsInMain;
            }
        }
        public int ProID
        {
            get
            {
                return this.m_ProID;
            }
        }
        public string Section
        {
            get
            {
                return this.m_Section;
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
            Tab_MisChapter _data = new Tab_MisChapter();
            _data.m_ChapterDec = valuesList[(int)_ID.ID_CHAPTERDEC];
            _data.m_ChapterID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CHAPTERID]);
            _data.m_ChapterName = valuesList[(int)_ID.ID_CHAPTERNAME];
            _data.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _data.m_IsInMain = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISINMAIN]);
            _data.m_ProID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROID]);
            _data.m_Section = valuesList[(int)_ID.ID_SECTION];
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
