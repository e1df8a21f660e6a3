/*
 * Turns each 18-field row of the ShenWuTianJiTa table into a read-only Tab_ShenWuTianJiTa record
 * holding levels, combat attribute indices, rewards and three drop values. LoadTable passes the
 * path and SerializableTable to TableManager.ReaderPList. SerializableTable checks the field
 * count, converts the columns by fixed position and appends the record under its key. The three
 * drop values are read through getDropCount and GetDropbyIndex instead of a property.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_ShenWuTianJiTa
    {
        private int m_BossCombatAttrIndex;
        private int m_BossLevel;
        private int m_DaoFa;
        /// <summary>
        /// Three slots filled from columns 4, 5 and 6. The length 3 is repeated as a literal in
        /// getDropCount and GetDropbyIndex, so all must agree.
        /// </summary>
        private int[] m_Drop = new int[3];
        private int m_DropListId;
        private int m_Exp;
        private int m_Gold;
        private int m_Id;
        private int m_IsExpRedection;
        private string m_Name;
        private int m_NpcCombatAttrIndex;
        private int m_NpcLevel;
        private int m_Score;
        private int m_ShenWuTongBao;
        private int m_SilverCoin;
        /// <summary>
        /// GetInstanceFile returns this same path through its own literal, so the two must stay
        /// equal.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/ShenWuTianJiTa.txt";

        public Tab_ShenWuTianJiTa()
        {
        }

        public static string GetInstanceFile()
        {
            return "Table/ShenWuTianJiTa.txt";
        }

        /// <summary>
        /// Returns true or throws a TableException naming the file; false is never returned.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(Tab_ShenWuTianJiTa.GetInstanceFile(), new SerializableTable(Tab_ShenWuTianJiTa.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { Tab_ShenWuTianJiTa.GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Requires exactly 18 fields (0x12); any other length throws before the record is created.
        /// Column 1 is not read into any field.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != 0x12)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { Tab_ShenWuTianJiTa.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            Tab_ShenWuTianJiTa item = new Tab_ShenWuTianJiTa();
            item.m_BossCombatAttrIndex = TableManager.ConvertToInt32(valuesList[10]);
            item.m_BossLevel = TableManager.ConvertToInt32(valuesList[9]);
            item.m_DaoFa = TableManager.ConvertToInt32(valuesList[3]);
            // The drop columns 4, 5 and 6 land in slots 0, 1 and 2 in the same order.
            item.m_Drop[0] = TableManager.ConvertToInt32(valuesList[4]);
            item.m_Drop[1] = TableManager.ConvertToInt32(valuesList[5]);
            item.m_Drop[2] = TableManager.ConvertToInt32(valuesList[6]);
            // The reward columns run 11 Exp, 12 Gold, 13 SilverCoin, 14 DropListId and 15
            // ShenWuTongBao; the fields are assigned in a different order.
            item.m_DropListId = TableManager.ConvertToInt32(valuesList[14]);
            item.m_Exp = TableManager.ConvertToInt32(valuesList[11]);
            item.m_Gold = TableManager.ConvertToInt32(valuesList[12]);
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            // 0x11 is column 17, the last one, and 0x10 (column 16) below is Score.
            item.m_IsExpRedection = TableManager.ConvertToInt32(valuesList[0x11]);
            item.m_Name = valuesList[2];
            // The NPC pair is read from columns 7 (level) and 8 (attribute index), and the boss
            // pair from 9 and 10.
            item.m_NpcCombatAttrIndex = TableManager.ConvertToInt32(valuesList[8]);
            item.m_NpcLevel = TableManager.ConvertToInt32(valuesList[7]);
            item.m_Score = TableManager.ConvertToInt32(valuesList[0x10]);
            item.m_ShenWuTongBao = TableManager.ConvertToInt32(valuesList[15]);
            item.m_SilverCoin = TableManager.ConvertToInt32(valuesList[13]);
            // A repeated key adds to the existing list in parse order instead of replacing it.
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

        public int BossCombatAttrIndex
        {
            get
            {
                return this.m_BossCombatAttrIndex;
            }
        }

        public int BossLevel
        {
            get
            {
                return this.m_BossLevel;
            }
        }

        public int DaoFa
        {
            get
            {
                return this.m_DaoFa;
            }
        }

        /// <summary>
        /// Returns the literal 3, the length of m_Drop, rather than reading the array.
        /// </summary>
        public int getDropCount()
        {
            return 3;
        }

        /// <summary>
        /// Returns the drop in slot idx for 0, 1 or 2 and -1 otherwise; for example, idx 3 gives
        /// -1. A stored -1 comes back the same way, so -1 alone does not show that idx was out of
        /// range.
        /// </summary>
        public int GetDropbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 3))
            {
                return this.m_Drop[idx];
            }
            return -1;
        }

        public int DropListId
        {
            get
            {
                return this.m_DropListId;
            }
        }

        public int Exp
        {
            get
            {
                return this.m_Exp;
            }
        }

        public int Gold
        {
            get
            {
                return this.m_Gold;
            }
        }

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public int IsExpRedection
        {
            get
            {
                return this.m_IsExpRedection;
            }
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
        }

        public int NpcCombatAttrIndex
        {
            get
            {
                return this.m_NpcCombatAttrIndex;
            }
        }

        public int NpcLevel
        {
            get
            {
                return this.m_NpcLevel;
            }
        }

        public int Score
        {
            get
            {
                return this.m_Score;
            }
        }

        public int ShenWuTongBao
        {
            get
            {
                return this.m_ShenWuTongBao;
            }
        }

        public int SilverCoin
        {
            get
            {
                return this.m_SilverCoin;
            }
        }

        /// <summary>
        /// Matches the literal indices in SerializableTable. MAX_RECORD 18 (0x12) is one past the
        /// last column, 17, and is the only member read, in the error message.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_BOSSCOMBATATTRINDEX = 10,
            ID_BOSSLEVEL = 9,
            ID_DAOFA = 3,
            ID_DROP1 = 4,
            ID_DROP2 = 5,
            ID_DROP3 = 6,
            ID_DROPLISTID = 14,
            ID_EXP = 11,
            ID_GOLD = 12,
            ID_ID = 0,
            ID_ISEXPREDECTION = 0x11,
            ID_NAME = 2,
            ID_NPCCOMBATATTRINDEX = 8,
            ID_NPCLEVEL = 7,
            ID_SCORE = 0x10,
            ID_SHENWUTONGBAO = 15,
            ID_SILVERCOIN = 13,
            MAX_RECORD = 0x12
        }
    }
}
