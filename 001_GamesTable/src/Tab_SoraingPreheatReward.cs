
/*
 * Parses rows of the SoraingPreheatReward text table into read-only records, each holding an id, a
 * count limit and two reward item slots. The records are grouped in a dictionary by the key the
 * reader supplies. LoadTable passes SerializableTable to TableManager.ReaderPList as the per-row
 * callback and turns a false result into an exception. Afterwards, values are read through the Id
 * and RewardCountLimit properties and the bounds-checked ByIndex getters.
 */
using System;
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Games.Table
{
    /// <summary>
    /// The table stores reward items as id/count column pairs at columns 3 and 4 and at columns 5
    /// and 6. The parser splits each pair into two arrays at the same slot.
    /// </summary>
    [System.SerializableAttribute()]
    public class Tab_SoraingPreheatReward
    {
        /// <summary>
        /// parse value from string table!!!
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _hash)
        {
            // Exactly 7 columns are required, matching MAX_RECORD. Column 1 is never read.
            if ((valuesList.Length != 7))
            {
                throw Games.Table.TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", Games.Table.Tab_SoraingPreheatReward.GetInstanceFile(), Games.Table.Tab_SoraingPreheatReward._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_SoraingPreheatReward temp = new Tab_SoraingPreheatReward();
            temp.m_Id = Games.Table.TableManager.ConvertToInt32(valuesList[0]);
            // Columns alternate between id and count: 3 and 4 go to slot 0, and 5 and 6 go to slot
            // 1. So RewardItemId[1] and RewardItemCount[1] come from the adjacent columns 5 and 6.
            temp.m_RewardItemCount[0] = Games.Table.TableManager.ConvertToInt32(valuesList[4]);
            temp.m_RewardItemCount[1] = Games.Table.TableManager.ConvertToInt32(valuesList[6]);
            temp.m_RewardItemId[0] = Games.Table.TableManager.ConvertToInt32(valuesList[3]);
            temp.m_RewardItemId[1] = Games.Table.TableManager.ConvertToInt32(valuesList[5]);
            temp.m_RewardCountLimit = Games.Table.TableManager.ConvertToInt32(valuesList[2]); // RewardCountLimit;
            // A repeated key appends to the same list rather than replacing the earlier record.
            if (_hash.ContainsKey(skey))
            {
                System.Collections.Generic.List<object> v = _hash[skey];
                v.Add(temp);
            }
            else
            {
                System.Collections.Generic.List<object> v = new System.Collections.Generic.List<object>();
                v.Add(temp);
                _hash.Add(skey, v);
            }
        }

        /// <summary>
        /// ID
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,

            ID_ID = 0,
            ID_REWARD_COUNT_LIMIT = 2,
            ID_REWARDITEMID = 3,
            ID_REWARDITEMCOUNT = 4,
            ID_REWARDITEMID2 = 5,
            ID_REWARDITEMCOUNT2 = 6,
            MAX_RECORD = 7,
        }

        /// <summary>
        /// Returns true whenever it returns, because a false from ReaderPList becomes an exception.
        /// </summary>
        public static bool LoadTable(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _tab)
        {
            SerializableTable CallFun = new SerializableTable(Games.Table.Tab_SoraingPreheatReward.SerializableTable);
            if ((Games.Table.TableManager.ReaderPList(Games.Table.Tab_SoraingPreheatReward.GetInstanceFile(), CallFun, _tab) == false))
            {
                throw Games.Table.TableException.ErrorReader("Load File{0} Fail!!!", Games.Table.Tab_SoraingPreheatReward.GetInstanceFile());
            }
            return true;
        }

        /// <summary>
        /// TAB_FILE_DATA.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/SoraingPreheatReward.txt";

        /// <summary>
        /// get instance file path!
        /// </summary>
        public static string GetInstanceFile()
        {
            return Games.Table.Tab_SoraingPreheatReward.TAB_FILE_DATA;
        }

        private int m_Id;

        private int m_RewardCountLimit;

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        /// <summary>
        /// m_RewardItemCount的内部存储变量
        /// </summary>
        private int[] m_RewardItemCount = new int[2];

        /// <summary>
        /// 通过索引返回 RewardItemCount的值
        /// @ idx [0,1]
        /// </summary>
        public int GetRewardItemCountbyIndex(int idx)
        {
            // An out-of-range index returns -1, the same as a stored -1; for example, idx 2 gives
            // -1.
            if ((((idx >= 0) 
                        && (idx < 2)) == true))
            {
                return this.m_RewardItemCount[idx];
            }
            return -1;
        }

        /// <summary>
        /// 获取RewardItemCount的[0-1]计数
        /// </summary>
        public int getRewardItemCountCount()
        {
            // Fixed at 2, the array size, whatever the row held.
            return 2;
        }

        /// <summary>
        /// m_RewardItemId的内部存储变量
        /// </summary>
        private int[] m_RewardItemId = new int[2];

        /// <summary>
        /// 通过索引返回 RewardItemId的值
        /// @ idx [0,1]
        /// </summary>
        public int GetRewardItemIdbyIndex(int idx)
        {
            if ((((idx >= 0) 
                        && (idx < 2)) == true))
            {
                return this.m_RewardItemId[idx];
            }
            return -1;
        }

        /// <summary>
        /// 获取RewardItemId的[0-1]计数
        /// </summary>
        public int getRewardItemIdCount()
        {
            return 2;
        }

        public int RewardCountLimit
        {
            get
            {
                return this.m_RewardCountLimit;
            }
        }
    }
}
