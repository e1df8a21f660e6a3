/*
 * Holds one row of Table/LinkInfo.txt, an Id and a LinkDataCount, and loads rows through
 * TableManager.ReaderPList with SerializableTable passed as the parser.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_LinkInfo
    {
        const string TAB_FILE_DATA = "Table/LinkInfo.txt";
        int m_Id;
        int m_LinkDataCount;

        /// <summary>
        /// A valid row has 3 values: position 0 is Id, position 2 is LinkDataCount, and position 1
        /// is counted but never read.
        /// </summary>
        enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_LINKDATACOUNT = 2,
            MAX_RECORD = 3,
        };


        public Tab_LinkInfo()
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

        public int LinkDataCount
        {
            get
            {
                return m_LinkDataCount;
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
        /// Throws unless the row has exactly 3 values. Otherwise it parses both integers and
        /// appends the record to the list stored under skey, creating that list on the first row
        /// for the key.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
        {
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_LinkInfo rd = new Tab_LinkInfo();
                    rd.m_Id = TableManager.ConvertToInt32( valuesList[ (int)_ID.ID_ID]);
                    rd.m_LinkDataCount = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_LINKDATACOUNT] );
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
