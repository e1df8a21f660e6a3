/*
 * Holds one row of a model attach-point table, which gives a model type id and the node paths for
 * the centre, back, head, both hands, both feet and the left and right weapons. LoadTable passes
 * the file path and SerializableTable to TableManager.ReaderPList. SerializableTable checks the
 * column count, copies the columns into a new instance and appends it to the list under the given
 * key.
 */
using System;
using System.Collections.Generic;

namespace Games
{
    namespace Table
    {

        [System.Serializable]
        public class Tab_CharModelPoint
        {
            private const string TAB_FILE_DATA = "Table/CharModelPoint.txt";

            /// <summary>
            /// ID_MODELTYPEID is 0, and column 1 is skipped because ID_CENTERPOINTPATH is set to 2.
            /// MAX_RECORD comes out as 11, the exact number of columns each row needs.
            /// </summary>
            private enum _ID
            {
                INVLAID_INDEX = -1,
                ID_MODELTYPEID,          //编号
                ID_CENTERPOINTPATH = 2,  //中心点索引节点
                ID_BACKPOINTPATH = 3,    //背包点索引节点
                ID_HEADPOINTPATH = 4,    //头顶点索引节点
                ID_LHANDPOINTPATH = 5,   //左手点索引节点
                ID_RHANDPOINTPATH = 6,   //右手点索引节点
                ID_LFOOTPOINTPATH = 7,   //左脚点索引节点
                ID_RFOOTPOINTPATH = 8,   //右脚点索引节点
                ID_WEAPONL = 9,   //左手武器
                ID_WEAPONR = 10,  //右手武器
                MAX_RECORD,
            }

            private string m_BackPointPath;
            private string m_CenterPointPath;
            private string m_HeadPointPath;
            private string m_LFootPointPath;
            private string m_LHandPointPath;
            private int m_ModelTypeId;
            private string m_RFootPointPath;
            private string m_RHandPointPath;
            private string m_WeaponL;
            private string m_WeaponR;

            public static string GetInstanceFile()
            {
                return TAB_FILE_DATA;
            }

            public string BackPointPath { get { return m_BackPointPath; } }
            public string CenterPointPath { get { return m_CenterPointPath; } }
            public string HeadPointPath { get { return m_HeadPointPath; } }
            public string LFootPointPath { get { return m_LFootPointPath; } }
            public string LHandPointPath { get { return m_LHandPointPath; } }
            public int ModelTypeId { get { return m_ModelTypeId; } }
            public string RFootPointPath { get { return m_RFootPointPath; } }
            public string RHandPointPath { get { return m_RHandPointPath; } }
            public string WeaponL { get { return m_WeaponL; } }
            public string WeaponR { get { return m_WeaponR; } }

            /// <summary>
            /// Returns true, or throws a TableException when TableManager.ReaderPList reports
            /// failure; it never returns false.
            /// </summary>
            public static bool LoadTable(Dictionary<int, List<object>> _tab)
            {
                if (false == TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
                {
                    throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
                }
                return true;
            }

            /// <summary>
            /// Throws before building anything when the row doesn't have exactly 11 entries. Only
            /// the model type id is converted, through TableManager.ConvertToInt32. All nine path
            /// columns are kept as raw strings, with no trimming or checks here. The fields are
            /// private and the class isn't partial, so this is their only writer.
            /// </summary>
            public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
            {
                if (valuesList.Length != (int)_ID.MAX_RECORD)
                {
                    throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD,
                        valuesList.Length);
                }

                Tab_CharModelPoint node = new Tab_CharModelPoint();
                node.m_BackPointPath = valuesList[(int)_ID.ID_BACKPOINTPATH];
                node.m_CenterPointPath = valuesList[(int)_ID.ID_CENTERPOINTPATH];
                node.m_HeadPointPath = valuesList[(int)_ID.ID_HEADPOINTPATH];
                node.m_LFootPointPath = valuesList[(int)_ID.ID_LFOOTPOINTPATH];
                node.m_LHandPointPath = valuesList[(int)_ID.ID_LHANDPOINTPATH];
                node.m_ModelTypeId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MODELTYPEID]);
                node.m_RFootPointPath = valuesList[(int)_ID.ID_RFOOTPOINTPATH];
                node.m_RHandPointPath = valuesList[(int)_ID.ID_RHANDPOINTPATH];
                node.m_WeaponL = valuesList[(int)_ID.ID_WEAPONL];
                node.m_WeaponR = valuesList[(int)_ID.ID_WEAPONR];

                // Appends to an existing list for skey rather than replacing it, so repeated keys
                // keep every row in call order.
                if (_hash.ContainsKey(skey))
                {
                    var hlist = _hash[skey];
                    hlist.Add(node);
                }
                else
                {
                    List<object> hlist = new System.Collections.Generic.List<object>();
                    hlist.Add(node);
                    _hash.Add(skey, hlist);
                }
            }

        }
    }

}
