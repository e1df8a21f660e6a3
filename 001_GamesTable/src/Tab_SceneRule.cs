/*
 * Turns each 14-field row of the scene rule table into a read-only Tab_SceneRule record. LoadTable
 * gives the path and SerializableTable to TableManager.ReaderPList, and SerializableTable checks
 * the length, converts every column it reads to int and appends the record under its key. All
 * thirteen fields, including the IsCan* ones, are plain ints.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_SceneRule
    {
        private int m_Id;
        private int m_IgnorePKValueBeginTimeDay;
        private int m_IgnorePKValueEndTimeDay;
        private int m_IgnorePKValueWeekDay;
        /// <summary>
        /// The IsCan* and IsInc* fields are ints rather than bools, so any number in the column is
        /// kept unchanged.
        /// </summary>
        private int m_IsCanCallTeam;
        private int m_IsCanFly;
        private int m_IsCanMount;
        private int m_IsCanPK;
        private int m_IsCanTeamFollow;
        private int m_IsCanUseRecover;
        private int m_IsCanUseXp;
        private int m_IsIncPKValue;
        private int m_PKValueDecTime;
        /// <summary>
        /// The same path is also written as a literal in GetInstanceFile; both must be updated
        /// together.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/SceneRule.txt";

        public Tab_SceneRule()
        {
        }

        public static string GetInstanceFile()
        {
            return "Table/SceneRule.txt";
        }

        /// <summary>
        /// Returns true or throws a TableException naming the file; it never returns false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(Tab_SceneRule.GetInstanceFile(), new SerializableTable(Tab_SceneRule.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { Tab_SceneRule.GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Rows must have exactly 14 fields; any other count throws before a record is made.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != 14)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { Tab_SceneRule.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            Tab_SceneRule item = new Tab_SceneRule();
            // Column map: 0 Id, 2 IsCanPK, 3 PKValueDecTime, 4 IsIncPKValue, 5
            // IgnorePKValueWeekDay, 6 and 7 the begin and end day, 8 IsCanUseXp, 9
            // IsCanTeamFollow, 10 IsCanCallTeam, 11 IsCanFly, 12 IsCanMount and 13
            // IsCanUseRecover. Column 1 is not read.
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            item.m_IgnorePKValueBeginTimeDay = TableManager.ConvertToInt32(valuesList[6]);
            item.m_IgnorePKValueEndTimeDay = TableManager.ConvertToInt32(valuesList[7]);
            item.m_IgnorePKValueWeekDay = TableManager.ConvertToInt32(valuesList[5]);
            item.m_IsCanCallTeam = TableManager.ConvertToInt32(valuesList[10]);
            item.m_IsCanFly = TableManager.ConvertToInt32(valuesList[11]);
            item.m_IsCanMount = TableManager.ConvertToInt32(valuesList[12]);
            item.m_IsCanPK = TableManager.ConvertToInt32(valuesList[2]);
            item.m_IsCanTeamFollow = TableManager.ConvertToInt32(valuesList[9]);
            item.m_IsCanUseRecover = TableManager.ConvertToInt32(valuesList[13]);
            item.m_IsCanUseXp = TableManager.ConvertToInt32(valuesList[8]);
            item.m_IsIncPKValue = TableManager.ConvertToInt32(valuesList[4]);
            item.m_PKValueDecTime = TableManager.ConvertToInt32(valuesList[3]);
            // Records that share a key pile up in one list in parse order.
            if (_hash.ContainsKey(skey))
            {
                List<object> list = _hash[skey];
                list.Add(item);
            }
            else
            {
                List<object> list2 = new List<object>();
                list2.Add(item);
                _hash.Add(skey, list2);
            }
        }

        /// <summary>
        /// These getters expose the parsed values unchanged and have no setters.
        /// </summary>
        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public int IgnorePKValueBeginTimeDay
        {
            get
            {
                return this.m_IgnorePKValueBeginTimeDay;
            }
        }

        public int IgnorePKValueEndTimeDay
        {
            get
            {
                return this.m_IgnorePKValueEndTimeDay;
            }
        }

        public int IgnorePKValueWeekDay
        {
            get
            {
                return this.m_IgnorePKValueWeekDay;
            }
        }

        public int IsCanCallTeam
        {
            get
            {
                return this.m_IsCanCallTeam;
            }
        }

        public int IsCanFly
        {
            get
            {
                return this.m_IsCanFly;
            }
        }

        public int IsCanMount
        {
            get
            {
                return this.m_IsCanMount;
            }
        }

        public int IsCanPK
        {
            get
            {
                return this.m_IsCanPK;
            }
        }

        public int IsCanTeamFollow
        {
            get
            {
                return this.m_IsCanTeamFollow;
            }
        }

        public int IsCanUseRecover
        {
            get
            {
                return this.m_IsCanUseRecover;
            }
        }

        public int IsCanUseXp
        {
            get
            {
                return this.m_IsCanUseXp;
            }
        }

        public int IsIncPKValue
        {
            get
            {
                return this.m_IsIncPKValue;
            }
        }

        public int PKValueDecTime
        {
            get
            {
                return this.m_PKValueDecTime;
            }
        }

        /// <summary>
        /// Same numbers as the literal indices above; MAX_RECORD 14 is one past the last column,
        /// 13, and is the only member read.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_IGNOREPKVALUEBEGINTIME_DAY = 6,
            ID_IGNOREPKVALUEENDTIME_DAY = 7,
            ID_IGNOREPKVALUEWEEKDAY = 5,
            ID_ISCANCALLTEAM = 10,
            ID_ISCANFLY = 11,
            ID_ISCANMOUNT = 12,
            ID_ISCANPK = 2,
            ID_ISCANTEAMFOLLOW = 9,
            ID_ISCANUSERECOVER = 13,
            ID_ISCANUSEXP = 8,
            ID_ISINCPKVALUE = 4,
            ID_PKVALUEDECTIME = 3,
            MAX_RECORD = 14
        }
    }
}
