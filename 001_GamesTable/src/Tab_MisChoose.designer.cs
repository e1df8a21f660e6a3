using System.Collections.Generic;



namespace Games.Table
{
    /// <summary>
         /// 冒险岛任务配置
         /// </summary>
    [System.Serializable]
    public class Tab_MisChoose
    {
        const string TAB_FILE_DATA = @"Table/MisChoose.txt";
        private int m_Id;
        private string m_OptLeftButton;
        private string m_OptLeftDec;
        private string m_OptRightButton;
        private string m_OptRightDec;

        public Tab_MisChoose()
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
            ID_ID,                  // [属性名：ID][描述：任务id][数据类型：System.Int32]
            ID_OPTLEFTDEC = 2,      // [属性名：OptLeftDec][描述：选项内容][数据类型：System.String]
            ID_OPTRIGHTDEC,         // [属性名：OptRightDec][描述：选项内容][数据类型：System.String]
            ID_OPTLEFTBUTTON,       // [属性名：OptLeftButton][描述：选项按钮][数据类型：System.String]
            ID_OPTRIGHTBUTTON,      // [属性名：OptRightButton][描述：选项按钮][数据类型：System.String]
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
        public string OptLeftButton
        {
            get
            {
                return this.m_OptLeftButton;
            }
        }
        public string OptLeftDec
        {
            get
            {
                return this.m_OptLeftDec;
            }
        }
        public string OptRightButton
        {
            get
            {
                return this.m_OptRightButton;
            }
        }
        public string OptRightDec
        {
            get
            {
                return this.m_OptRightDec;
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
            Tab_MisChoose _data = new Tab_MisChoose();
            _data.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _data.m_OptLeftButton = valuesList[(int)_ID.ID_OPTLEFTBUTTON];
            _data.m_OptLeftDec = valuesList[(int)_ID.ID_OPTLEFTDEC];
            _data.m_OptRightButton = valuesList[(int)_ID.ID_OPTRIGHTBUTTON];
            _data.m_OptRightDec = valuesList[(int)_ID.ID_OPTRIGHTDEC];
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
