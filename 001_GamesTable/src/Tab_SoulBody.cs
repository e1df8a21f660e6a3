
/*
 * Reads rows of the SoulBody text table into read-only records, each with an id, an icon string
 * and two six-slot attribute type arrays. The records are grouped in a dictionary under the int
 * key the reader passes. LoadTable registers SerializableTable as the row callback for
 * TableManager.ReaderPList on the fixed path and throws if the reader reports failure. Consumers
 * read the arrays through the ByIndex getters, which return -1 for any index outside 0 to 5, and
 * through the count methods, which return 6.
 */
using System;
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Games.Table
{
    /// <summary>
    /// Sys_SoulBody.
    /// </summary>
    [System.SerializableAttribute()]
    public class Tab_SoulBody
    {
        /// <summary>
        /// parse value from string table!!!
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _hash)
        {
            // Exactly 15 columns are required, equal to MAX_RECORD. A mismatch throws with the
            // file path, the expected count and the actual count.
            if ((valuesList.Length != 15))
            {
                throw Games.Table.TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", Games.Table.Tab_SoulBody.GetInstanceFile(), Games.Table.Tab_SoulBody._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_SoulBody temp = new Tab_SoulBody();
            // Columns 9 to 14 fill DefaultAssistAttrType slots 0 to 5, and columns 3 to 8 fill
            // MainAttrType slots 0 to 5. Both arrays are allocated with six slots, so all twelve
            // writes stay in range.
            temp.m_DefaultAssistAttrType[0] = Games.Table.TableManager.ConvertToInt32(valuesList[9]);
            temp.m_DefaultAssistAttrType[1] = Games.Table.TableManager.ConvertToInt32(valuesList[10]);
            temp.m_DefaultAssistAttrType[2] = Games.Table.TableManager.ConvertToInt32(valuesList[11]);
            temp.m_DefaultAssistAttrType[3] = Games.Table.TableManager.ConvertToInt32(valuesList[12]);
            temp.m_DefaultAssistAttrType[4] = Games.Table.TableManager.ConvertToInt32(valuesList[13]);
            temp.m_DefaultAssistAttrType[5] = Games.Table.TableManager.ConvertToInt32(valuesList[14]);
            // The icon column is stored as the raw string without conversion, so Icon returns
            // exactly the text the row holds.
            temp.m_Icon = valuesList[2];
            temp.m_Id = Games.Table.TableManager.ConvertToInt32(valuesList[0]);
            temp.m_MainAttrType[0] = Games.Table.TableManager.ConvertToInt32(valuesList[3]);
            temp.m_MainAttrType[1] = Games.Table.TableManager.ConvertToInt32(valuesList[4]);
            temp.m_MainAttrType[2] = Games.Table.TableManager.ConvertToInt32(valuesList[5]);
            temp.m_MainAttrType[3] = Games.Table.TableManager.ConvertToInt32(valuesList[6]);
            temp.m_MainAttrType[4] = Games.Table.TableManager.ConvertToInt32(valuesList[7]);
            temp.m_MainAttrType[5] = Games.Table.TableManager.ConvertToInt32(valuesList[8]);
            // Rows with a repeated key accumulate in one list in the order they arrive.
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

            /// <summary>
            /// Index 1 has no entry here either, and column 1 is never parsed.
            /// </summary>
            ID_ID = 0,
            ID_ICON = 2,
            ID_MAINATTRTYPE1 = 3,
            ID_MAINATTRTYPE2 = 4,
            ID_MAINATTRTYPE3 = 5,
            ID_MAINATTRTYPE4 = 6,
            ID_MAINATTRTYPE5 = 7,
            ID_MAINATTRTYPE6 = 8,
            ID_DEFAULTASSISTATTRTYPE1 = 9,
            ID_DEFAULTASSISTATTRTYPE2 = 10,
            ID_DEFAULTASSISTATTRTYPE3 = 11,
            ID_DEFAULTASSISTATTRTYPE4 = 12,
            ID_DEFAULTASSISTATTRTYPE5 = 13,
            ID_DEFAULTASSISTATTRTYPE6 = 14,
            MAX_RECORD = 15,
        }

        /// <summary>
        /// Returns true whenever it returns, since a failed read is turned into an exception.
        /// </summary>
        public static bool LoadTable(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _tab)
        {
            SerializableTable CallFun = new SerializableTable(Games.Table.Tab_SoulBody.SerializableTable);
            if ((Games.Table.TableManager.ReaderPList(Games.Table.Tab_SoulBody.GetInstanceFile(), CallFun, _tab) == false))
            {
                throw Games.Table.TableException.ErrorReader("Load File{0} Fail!!!", Games.Table.Tab_SoulBody.GetInstanceFile());
            }
            return true;
        }

        /// <summary>
        /// TAB_FILE_DATA.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/SoulBody.txt";

        /// <summary>
        /// get instance file path!
        /// </summary>
        public static string GetInstanceFile()
        {
            return Games.Table.Tab_SoulBody.TAB_FILE_DATA;
        }

        private string m_Icon;

        private int m_Id;

        /// <summary>
        /// DefaultAssistAttrType的内部存储变量
        /// </summary>
        private int[] m_DefaultAssistAttrType = new int[6];

        /// <summary>
        /// 通过索引返回 DefaultAssistAttrType的值
        /// @ idx [0,5]
        /// </summary>
        public int GetDefaultAssistAttrTypebyIndex(int idx)
        {
            // For example, idx 2 returns the value from column 11, while idx 6 returns -1 without
            // touching the array.
            if ((((idx >= 0) 
                        && (idx < 6)) == true))
            {
                return this.m_DefaultAssistAttrType[idx];
            }
            return -1;
        }

        /// <summary>
        /// 获取DefaultAssistAttrType的[0-5]计数
        /// </summary>
        public int getDefaultAssistAttrTypeCount()
        {
            return 6;
        }

        public string Icon
        {
            get
            {
                return this.m_Icon;
            }
        }

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        /// <summary>
        /// MainAttrType的内部存储变量
        /// </summary>
        private int[] m_MainAttrType = new int[6];

        /// <summary>
        /// 通过索引返回 MainAttrType的值
        /// @ idx [0,5]
        /// </summary>
        public int GetMainAttrTypebyIndex(int idx)
        {
            // idx 0 maps to column 3 and idx 5 maps to column 8.
            if ((((idx >= 0) 
                        && (idx < 6)) == true))
            {
                return this.m_MainAttrType[idx];
            }
            return -1;
        }

        /// <summary>
        /// 获取MainAttrType的[0-5]计数
        /// </summary>
        public int getMainAttrTypeCount()
        {
            // Fixed at 6, regardless of how many slots hold a nonzero type.
            return 6;
        }
    }
}
