/*
 * Holds one row of Table/LevelReward.txt and turns raw rows into such records. LoadTable passes
 * the file path, SerializableTable and a dictionary to TableManager.ReaderPList. SerializableTable
 * checks a row's length, parses each column into a new instance and appends it to the dictionary
 * list for the row's key. Once built, a record is read only through its getters, because no member
 * but SerializableTable writes its fields. Three column groups each carry a day, a reward, five
 * Pro values and a count; the per-group values sit in arrays indexed 0 to 2.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_LevelReward
    {
        const string TAB_FILE_DATA = "Table/LevelReward.txt";
        int m_Id;
        int m_RewardLevel;
        int m_RewardOne;
        int m_RewardOneNum;
        int m_RewardTwo;
        int m_RewardTwoNum;
        /// <summary>
        /// Slot k is read from column 7 + 8k, so from 7, 15 and 23.
        /// </summary>
        int[] m_Day = new int[3];
        /// <summary>
        /// Slot k comes from column 8 + 8k (8, 16, 24), the column right after the matching day.
        /// </summary>
        int[] m_Reward = new int[3];
        /// <summary>
        /// Holds the five values of the first group, columns 9 to 13; m_Reward2Pro and m_Reward3Pro
        /// use the same layout for columns 17 to 21 and 25 to 29.
        /// </summary>
        int[] m_Reward1Pro = new int[5];
        int[] m_Reward2Pro = new int[5];
        int[] m_Reward3Pro = new int[5];
        /// <summary>
        /// Slot k comes from the last column of each group, 14 + 8k, so 14, 22 and 30; column 30 is
        /// the highest index a 31-value row has.
        /// </summary>
        int[] m_RewardNum = new int[3];

        /// <summary>
        /// Position 1 has no entry and is never read, yet MAX_RECORD counts it, so a row must still
        /// hold 31 values. Adding a column means adding its position here and raising MAX_RECORD;
        /// otherwise every row fails the length check.
        /// </summary>
        enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_REWARDLEVEL = 2,
            ID_REWARDONE = 3,
            ID_REWARDONENUM = 4,
            ID_REWARDTWO = 5,
            ID_REWARDTWONUM = 6,
            /// <summary>
            /// Columns 7 to 30 repeat in three groups of eight: day, reward, five Pro values,
            /// count; group k starts at column 7 + 8k.
            /// </summary>
            ID_DAY1 = 7,
            ID_REWARD1 = 8,
            ID_REWARD1PRO1 = 9,
            ID_REWARD1PRO2 = 10,
            ID_REWARD1PRO3 = 11,
            ID_REWARD1PRO4 = 12,
            ID_REWARD1PRO5 = 13,
            ID_REWARDNUM1 = 14,
            ID_DAY2 = 15,
            ID_REWARD2 = 16,
            ID_REWARD2PRO1 = 17,
            ID_REWARD2PRO2 = 18,
            ID_REWARD2PRO3 = 19,
            ID_REWARD2PRO4 = 20,
            ID_REWARD2PRO5 = 21,
            ID_REWARDNUM2 = 22,
            ID_DAY3 = 23,
            ID_REWARD3 = 24,
            ID_REWARD3PRO1 = 25,
            ID_REWARD3PRO2 = 26,
            ID_REWARD3PRO3 = 27,
            ID_REWARD3PRO4 = 28,
            ID_REWARD3PRO5 = 29,
            ID_REWARDNUM3 = 30,
            MAX_RECORD = 31,
        };

        public Tab_LevelReward()
        {
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// Fixed at 3 to match the length of m_Day and the bound in GetDaybyIndex; these three must
        /// change together.
        /// </summary>
        public int getDayCount()
        {
            return 3;
        }

        /// <summary>
        /// Returns -1 for any index outside 0 to 2, the same value a day stored as -1 in the file
        /// would give.
        /// </summary>
        public int GetDaybyIndex(int idx)
        {
            if (idx >= 0 && idx < 3) {
                return m_Day[idx];
            }
            return -1;
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
        }

        public int getRewardCount()
        {
            return 3;
        }

        public int GetRewardbyIndex(int idx)
        {
            if (idx >= 0 && idx < 3) {
                return m_Reward[idx];
            }
            return -1;
        }

        /// <summary>
        /// Each Pro count getter reports 5, which is the length of its array and its index bound;
        /// GetReward2ProbyIndex(5) or (-1) returns -1 instead of throwing.
        /// </summary>
        public int getReward1ProCount()
        {
            return 5;
        }

        public int GetReward1ProbyIndex(int idx)
        {
            if (idx >= 0 && idx < 5) {
                return m_Reward1Pro[idx];
            }
            return -1;
        }

        public int getReward2ProCount()
        {
            return 5;
        }

        public int GetReward2ProbyIndex(int idx)
        {
            if (idx >= 0 && idx < 5) {
                return m_Reward2Pro[idx];
            }
            return -1;
        }

        public int getReward3ProCount()
        {
            return 5;
        }

        public int GetReward3ProbyIndex(int idx)
        {
            if (idx >= 0 && idx < 5) {
                return m_Reward3Pro[idx];
            }
            return -1;
        }

        public int RewardLevel
        {
            get
            {
                return m_RewardLevel;
            }
        }

        public int getRewardNumCount()
        {
            return 3;
        }

        public int GetRewardNumbyIndex(int idx)
        {
            if (idx >= 0 && idx < 3) {
                return m_RewardNum[idx];
            }
            return -1;
        }

        public int RewardOne
        {
            get
            {
                return m_RewardOne;
            }
        }

        public int RewardOneNum
        {
            get
            {
                return m_RewardOneNum;
            }
        }

        public int RewardTwo
        {
            get
            {
                return m_RewardTwo;
            }
        }

        public int RewardTwoNum
        {
            get
            {
                return m_RewardTwoNum;
            }
        }

        /// <summary>
        /// Returns true or throws: a false result from TableManager.ReaderPList becomes a
        /// TableException naming the file, so callers never see false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object> > _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!",  GetInstanceFile());
            }
            return true;
        }


        /// <summary>
        /// Builds one record from one row; skey alone picks the dictionary entry, and nothing here
        /// compares it with the Id column.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
        {
            // A wrong length throws before any parsing and reports the expected 31 and the actual
            // count, so a row of 30 or 32 values never yields a partial record.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_LevelReward rd = new Tab_LevelReward();
                    rd.m_Day[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DAY1] );
                    rd.m_Day[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DAY2] );
                    rd.m_Day[2] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DAY3] );
                    rd.m_Id = TableManager.ConvertToInt32( valuesList[ (int)_ID.ID_ID]);
                    rd.m_Reward[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD1] );
                    rd.m_Reward[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD2] );
                    rd.m_Reward[2] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD3] );
                    rd.m_Reward1Pro[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD1PRO1] );
                    rd.m_Reward1Pro[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD1PRO2] );
                    rd.m_Reward1Pro[2] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD1PRO3] );
                    rd.m_Reward1Pro[3] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD1PRO4] );
                    rd.m_Reward1Pro[4] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD1PRO5] );
                    rd.m_Reward2Pro[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD2PRO1] );
                    rd.m_Reward2Pro[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD2PRO2] );
                    rd.m_Reward2Pro[2] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD2PRO3] );
                    rd.m_Reward2Pro[3] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD2PRO4] );
                    rd.m_Reward2Pro[4] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD2PRO5] );
                    rd.m_Reward3Pro[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD3PRO1] );
                    rd.m_Reward3Pro[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD3PRO2] );
                    rd.m_Reward3Pro[2] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD3PRO3] );
                    rd.m_Reward3Pro[3] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD3PRO4] );
                    rd.m_Reward3Pro[4] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARD3PRO5] );
                    rd.m_RewardLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARDLEVEL] );
                    rd.m_RewardNum[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARDNUM1] );
                    rd.m_RewardNum[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARDNUM2] );
                    rd.m_RewardNum[2] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARDNUM3] );
                    rd.m_RewardOne = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARDONE] );
                    rd.m_RewardOneNum = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARDONENUM] );
                    rd.m_RewardTwo = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARDTWO] );
                    rd.m_RewardTwoNum = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_REWARDTWONUM] );
                    // Rows that share a key gather in the same list in arrival order rather than
                    // replacing one another; the first row for a key creates its list.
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
