
/*
 * Parses each row of the SoulBodyActiveAttr text table into a read-only record of an id plus a
 * required item id, item count and level. The records are collected per reader-supplied key in a
 * dictionary. LoadTable passes SerializableTable as the row callback to TableManager.ReaderPList
 * and throws when the reader reports failure.
 */
using System;
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Games.Table
{
    /// <summary>
    /// Sys_SoulBodyActiveAttr.
    /// </summary>
    [System.SerializableAttribute()]
    public class Tab_SoulBodyActiveAttr
    {
        /// <summary>
        /// parse value from string table!!!
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _hash)
        {
            // A row must have exactly 5 columns, the value of MAX_RECORD.
            if ((valuesList.Length != 5))
            {
                throw Games.Table.TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", Games.Table.Tab_SoulBodyActiveAttr.GetInstanceFile(), Games.Table.Tab_SoulBodyActiveAttr._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_SoulBodyActiveAttr temp = new Tab_SoulBodyActiveAttr();
            temp.m_Id = Games.Table.TableManager.ConvertToInt32(valuesList[0]);
            // Columns map as follows: 2 is the item id, 3 the item count and 4 the level. The
            // assignments are listed by field name, so the count is read before the id. Column 1
            // is skipped.
            temp.m_NeedItemCount = Games.Table.TableManager.ConvertToInt32(valuesList[3]); // NeedItemCount;
            temp.m_NeedItemId = Games.Table.TableManager.ConvertToInt32(valuesList[2]); // NeedItemId;
            temp.m_NeedLevel = Games.Table.TableManager.ConvertToInt32(valuesList[4]); // NeedLevel;
            // A repeated key adds another record to the existing list instead of overwriting it.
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
            ID_NEEDITEMID = 2,
            ID_NEEDITEMCOUNT = 3,
            ID_NEEDLEVEL = 4,
            MAX_RECORD = 5,
        }

        /// <summary>
        /// A false from ReaderPList becomes an exception, so a call that returns always yields
        /// true.
        /// </summary>
        public static bool LoadTable(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _tab)
        {
            SerializableTable CallFun = new SerializableTable(Games.Table.Tab_SoulBodyActiveAttr.SerializableTable);
            if ((Games.Table.TableManager.ReaderPList(Games.Table.Tab_SoulBodyActiveAttr.GetInstanceFile(), CallFun, _tab) == false))
            {
                throw Games.Table.TableException.ErrorReader("Load File{0} Fail!!!", Games.Table.Tab_SoulBodyActiveAttr.GetInstanceFile());
            }
            return true;
        }

        /// <summary>
        /// TAB_FILE_DATA.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/SoulBodyActiveAttr.txt";

        /// <summary>
        /// get instance file path!
        /// </summary>
        public static string GetInstanceFile()
        {
            return Games.Table.Tab_SoulBodyActiveAttr.TAB_FILE_DATA;
        }

        /// <summary>
        /// The fields are private and set only by SerializableTable, so the properties below expose
        /// values fixed at load time.
        /// </summary>
        private int m_Id;

        private int m_NeedItemCount;

        private int m_NeedItemId;

        private int m_NeedLevel;

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public int NeedItemCount
        {
            get
            {
                return this.m_NeedItemCount;
            }
        }

        public int NeedItemId
        {
            get
            {
                return this.m_NeedItemId;
            }
        }

        public int NeedLevel
        {
            get
            {
                return this.m_NeedLevel;
            }
        }
    }
}
