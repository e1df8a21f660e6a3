/*
 * Holds one row of Table/LiveShowPresent.txt, an Id, a name and three integers. Rows are loaded
 * through TableManager.ReaderPList with SerializableTable passed as the parser, and accepted rows
 * are appended to a dictionary list by key.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_LiveShowPresent
    {
        const string TAB_FILE_DATA = "Table/LiveShowPresent.txt";
        int m_Id;
        string m_Name;
        int m_Num;
        int m_Type;
        int m_YuanBao;

        /// <summary>
        /// Six values per row; position 1 is never read, so only five are parsed.
        /// </summary>
        enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_NAME = 2,
            ID_TYPE = 3,
            ID_NUM = 4,
            ID_YUANBAO = 5,
            MAX_RECORD = 6,
        };

        public Tab_LiveShowPresent()
        {
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public int Num
        {
            get
            {
                return m_Num;
            }
        }

        public int Type
        {
            get
            {
                return m_Type;
            }
        }

        public int YuanBao
        {
            get
            {
                return m_YuanBao;
            }
        }

        /// <summary>
        /// Returns true or throws a TableException naming the file; false is never returned.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object> > _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!",  GetInstanceFile());
            }
            return true;
        }


        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
        {
            // A row with any count other than 6 throws before a record is made, so the dictionary
            // never receives a partly filled entry.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_LiveShowPresent rd = new Tab_LiveShowPresent();
                    rd.m_Id = TableManager.ConvertToInt32( valuesList[ (int)_ID.ID_ID]);
                    // Name keeps the row string unchanged; the four number columns are converted
                    // by TableManager.ConvertToInt32.
                    rd.m_Name = valuesList[ (int)_ID.ID_NAME];
                    rd.m_Num = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_NUM] );
                    rd.m_Type = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TYPE] );
                    rd.m_YuanBao = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_YUANBAO] );
                    // Rows with a duplicate key are added to the same list rather than overwriting
                    // it, and the parsed Id does not choose the key.
                    if (_hash.ContainsKey(skey))
                    {
                        List<object> subList = _hash[skey];
                        subList.Add(rd);
                    }
                    else
                    {
                        List<object> subList2 = new List<object>();
                        subList2.Add(rd);
                        _hash.Add(skey, subList2);
                    }
        }
    }
}
