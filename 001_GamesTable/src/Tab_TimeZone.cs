/*
 * Holds one row of the TimeZone table, pairing a BeginServerId and an EndServerId with a TimeZone
 * value and an Id. LoadTable gives TableManager.ReaderPList the path and SerializableTable as the
 * callback. Each row is checked for five cells, its four numbers are parsed with ConvertToInt32,
 * and the instance is appended under its key. The class only stores the numbers and does no check
 * that the begin and end values form a range.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_TimeZone
    {
        private const string TAB_FILE_DATA = "Table/TimeZone.txt";

        private int m_BeginServerId;
        private int m_EndServerId;
        private int m_Id;
        private int m_TimeZone;

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }


        public int BeginServerId
        {
            get
            {
                return this.m_BeginServerId;
            }
        }

        public int EndServerId
        {
            get
            {
                return this.m_EndServerId;
            }
        }

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public int TimeZone
        {
            get
            {
                return this.m_TimeZone;
            }
        }

        /// <summary>
        /// Either returns true or throws a TableException naming the file, so false is never
        /// returned.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_TimeZone.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // Five cells are expected, equal to _ID.MAX_RECORD (TIMEZONE 4, plus one). A row of
            // any other length throws before parsing starts.
            if (((int)valuesList.Length) != 5)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }

            Tab_TimeZone value = new Tab_TimeZone();
            // Every value here goes through ConvertToInt32. Columns 0, 2, 3 and 4 are read, and
            // column 1 is not.
            value.m_BeginServerId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BEGINSERVERID]);
            value.m_EndServerId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ENDSERVERID]);
            value.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            value.m_TimeZone = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TIMEZONE]);
            // A repeated key adds to the existing list rather than replacing it, so one key can
            // hold several rows.
            if (_hash.ContainsKey(skey))
            {
                List<object> list = _hash[skey];
                list.Add(value);
            }
            else
            {
                List<object> list = new List<object>();
                list.Add(value);
                _hash.Add(skey, list);
            }
        }
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_BEGINSERVERID = 2,
            ID_ENDSERVERID,
            ID_TIMEZONE,
            MAX_RECORD,
        }
    }
}
