/*
 * Holds one profession's five MisID values from Table/ProfessionConfig_Mis.txt. LoadTable gives
 * TableManager.ReaderPList the file path, SerializableTable and the caller's dictionary.
 * SerializableTable turns one seven-field row into an instance and stores it under the row's key.
 * The values are read back by position through GetMisIDbyIndex.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_ProfessionConfigMis
    {

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        private int m_Id;

        /// <summary>
        /// Filled from columns 2 to 6. Its length 5 is repeated in getMisIDCount and in the bound
        /// of GetMisIDbyIndex, so all three change together.
        /// </summary>
        private int[] m_MisID = new int[5];

        /** 职业ID */
        public int Id
        {
            get
            {
                return m_Id;
            }
        }

        public int getMisIDCount()
        {
            return 5;
        }

        public int GetMisIDbyIndex(int idx)
        {
            // idx 0 returns the column 2 value and idx 4 the column 6 value; anything outside 0 to
            // 4 returns -1.
            if (idx >= 0 && idx < 5)
            {
                return m_MisID[idx];
            }
            return -1;
        }
        /// <summary>
        /// Returns true or throws; a failed read never produces false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }

        #region Rigion FLAT_TAB_FORMAT
        const string TAB_FILE_DATA = "Table/ProfessionConfig_Mis.txt";
        /// <summary>
        /// Column 1 is skipped, so the five MisID columns are 2 to 6 and MAX_RECORD is 7, the only
        /// row length SerializableTable accepts.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,

            ID_ID = 0,/** 职业ID */
            ID_MISID1 = 2,
            ID_MISID2 = 3,
            ID_MISID3 = 4,
            ID_MISID4 = 5,
            ID_MISID5 = 6,

            MAX_RECORD = 7,
        };
        #endregion
        /// <summary>
        /// PList结构描述
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != (int)Tab_ProfessionConfigMis._ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_ProfessionConfigMis._ID.MAX_RECORD, valuesList.Length);
            }

            Tab_ProfessionConfigMis Instance = new Tab_ProfessionConfigMis();
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigMis._ID.ID_ID]);
            Instance.m_MisID[0] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigMis._ID.ID_MISID1]);
            Instance.m_MisID[1] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigMis._ID.ID_MISID2]);
            Instance.m_MisID[2] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigMis._ID.ID_MISID3]);
            Instance.m_MisID[3] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigMis._ID.ID_MISID4]);
            Instance.m_MisID[4] = TableManager.ConvertToInt32(valuesList[(int)Tab_ProfessionConfigMis._ID.ID_MISID5]);

            // Appends to the key's existing list or starts a new one, so repeated keys keep every
            // row in call order.
            if (_hash.ContainsKey(skey))
            {
                List<object> _array = _hash[skey];
                _array.Add(Instance);
            }
            else
            {
                List<object> _array = new List<object>();
                _array.Add(Instance);
                _hash.Add(skey, _array);
            }
        }
    }
}
