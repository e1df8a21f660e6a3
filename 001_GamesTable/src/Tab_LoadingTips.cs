/*
 * Holds one row of Table/LoadingTips.txt, an integer Id and a Tip string, and loads rows by
 * passing SerializableTable to TableManager.ReaderPList.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_LoadingTips
    {
        const string TAB_FILE_DATA = "Table/LoadingTips.txt";
        int m_Id;
        string m_Tip;

        /// <summary>
        /// Rows must have 3 values; position 1 is counted but never read.
        /// </summary>
        enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_TIP = 2,
            MAX_RECORD = 3,
        };

        public Tab_LoadingTips()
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

        public string Tip
        {
            get
            {
                return m_Tip;
            }
        }

        public static bool LoadTable(Dictionary<int, List<object> > _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!",  GetInstanceFile());
            }
            return true;
        }


        /// <summary>
        /// Throws unless the row has exactly 3 values. It parses only the Id, keeps the tip text as
        /// given, and appends the record to the list for skey, creating the list on that key's
        /// first row.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
        {
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_LoadingTips rd = new Tab_LoadingTips();
                    rd.m_Id = TableManager.ConvertToInt32( valuesList[ (int)_ID.ID_ID]);
                    rd.m_Tip = valuesList[ (int)_ID.ID_TIP];
                    // All tips under one key stay in that key's list in arrival order.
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
