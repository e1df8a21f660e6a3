/*
 * Turns the text table at Table/LevelBonusBase.txt into Tab_LevelBonusBase records of thirteen
 * integers: an id and twelve named values. LoadTable passes the path, SerializableTable and the
 * caller's dictionary to TableManager.ReaderPList, and it returns true or throws.
 * SerializableTable requires exactly 14 fields and converts each one with
 * TableManager.ConvertToInt32. It then appends the record to the list under its key, so repeated
 * keys collect several records. Each value is afterwards only read through a property.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Games.Table
{
    [Serializable]
    public class Tab_LevelBonusBase
    {
        /// <summary>
        /// Column 0 is the id and columns 2 to 13 hold the twelve other values. Position 1 is never
        /// read, and MAX_RECORD 14 is one past the last column.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_CIRCLEMISEXP = 2,
            ID_CIRCLEMISSILVERCOIN = 3,
            ID_GUILDMISEXP = 4,
            ID_GUILDMISSILVERCOIN = 5,
            ID_MARRYMISEXP = 6,
            ID_MARRYMISSILVERCOIN = 7,
            ID_PREMASTEREXP = 8,
            ID_PRENOTMASTEREXP = 9,
            ID_FINISHMASTEREXP = 10,
            ID_FINISHNOTMASTEREXP = 11,
            ID_ACTIVITYMISEXP = 12,
            ID_ACTIVITYMISSILVERCOIN = 13,

            // Max ID
            MAX_RECORD = 14
        } ;

        /// <summary>
        /// Relative path used as the load source and repeated in both error messages.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/LevelBonusBase.txt";
        /// <summary>
        /// Each field holds one converted column and is written only in SerializableTable, on a new
        /// instance.
        /// </summary>
        private int m_ActivityMisExp;
        private int m_ActivityMisSilverCoin;
        private int m_CircleMisExp;
        private int m_CircleMisSilverCoin;
        private int m_FinishMasterExp;
        private int m_FinishNotMasterExp;
        private int m_GuildMisExp;
        private int m_GuildMisSilverCoin;
        private int m_Id;
        private int m_MarryMisExp;
        private int m_MarryMisSilverCoin;
        private int m_PreMasterExp;
        private int m_PreNotMasterExp;

        /// <summary>
        /// Returns true or throws the exception built by TableException.ErrorReader; it never
        /// returns false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), Tab_LevelBonusBase.SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// Fields are assigned in alphabetical order, not column order. Each one reads its own
        /// position, so the order does not matter.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // A field array of any length other than 14 throws before any position is read; for
            // example, 13 fields would otherwise fail when reading position 13.
            if (valuesList.Length != (int) _ID.MAX_RECORD)
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                                                 GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

            var data = new Tab_LevelBonusBase();
            data.m_ActivityMisExp = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ACTIVITYMISEXP]);
            data.m_ActivityMisSilverCoin = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ACTIVITYMISSILVERCOIN]);
            data.m_CircleMisExp = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_CIRCLEMISEXP]);
            data.m_CircleMisSilverCoin = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_CIRCLEMISSILVERCOIN]);
            data.m_FinishMasterExp = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_FINISHMASTEREXP]);
            data.m_FinishNotMasterExp = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_FINISHNOTMASTEREXP]);
            data.m_GuildMisExp = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_GUILDMISEXP]);
            data.m_GuildMisSilverCoin = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_GUILDMISSILVERCOIN]);
            data.m_Id = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ID]);
            data.m_MarryMisExp = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_MARRYMISEXP]);
            data.m_MarryMisSilverCoin = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_MARRYMISSILVERCOIN]);
            data.m_PreMasterExp = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PREMASTEREXP]);
            data.m_PreNotMasterExp = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PRENOTMASTEREXP]);
            // The first record for a key creates its list, and later records with that key are
            // appended, keeping call order.
            if (_hash.ContainsKey(skey))
            {
                var v = _hash[skey];
                v.Add(data);
            }
            else
            {
                var v = new List<object> {data};
                _hash.Add(skey, v);
            }
        }

        /// <summary>
        /// Properties return the stored values unchanged. There is no setter, so a record keeps the
        /// values it was loaded with.
        /// </summary>
        public int ActivityMisExp
        {
            get
            {
                return m_ActivityMisExp;
            }
        }

        public int ActivityMisSilverCoin
        {
            get
            {
                return m_ActivityMisSilverCoin;
            }
        }

        public int CircleMisExp
        {
            get
            {
                return m_CircleMisExp;
            }
        }

        public int CircleMisSilverCoin
        {
            get
            {
                return m_CircleMisSilverCoin;
            }
        }

        public int FinishMasterExp
        {
            get
            {
                return m_FinishMasterExp;
            }
        }

        public int FinishNotMasterExp
        {
            get
            {
                return m_FinishNotMasterExp;
            }
        }

        public int GuildMisExp
        {
            get
            {
                return m_GuildMisExp;
            }
        }

        public int GuildMisSilverCoin
        {
            get
            {
                return m_GuildMisSilverCoin;
            }
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
        }

        public int MarryMisExp
        {
            get
            {
                return m_MarryMisExp;
            }
        }

        public int MarryMisSilverCoin
        {
            get
            {
                return m_MarryMisSilverCoin;
            }
        }

        public int PreMasterExp
        {
            get
            {
                return m_PreMasterExp;
            }
        }

        public int PreNotMasterExp
        {
            get
            {
                return m_PreNotMasterExp;
            }
        }
    }
}
