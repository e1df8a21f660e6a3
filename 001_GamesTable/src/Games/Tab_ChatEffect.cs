/*
 * Holds one row of a chat effect table that pairs an id and a keyword string with an effect id.
 * LoadTable passes the file path and SerializableTable to TableManager.ReaderPList, and
 * SerializableTable turns each four-column row into an instance stored under the caller's key.
 */
using System;
using System.Collections.Generic;

namespace Games
{
    namespace Table
    {

        [System.Serializable]
        public class Tab_ChatEffect
        {
            private const string TAB_FILE_DATA = "Table/ChatEffect.txt";

            /// <summary>
            /// Column 1 has no member because ID_KEYWORDS is set to 2. MAX_RECORD is 4, the exact
            /// column count a row must have.
            /// </summary>
            private enum _ID
            {
                INVLAID_INDEX = -1,
                ID_ID,                 //序号ID
                ID_KEYWORDS = 2,       //关键字
                ID_EFFECTID = 3,       //特效ID
                MAX_RECORD,
            }

            private int m_EffectId;
            private int m_Id;
            private string m_KeyWords;

            public static string GetInstanceFile()
            {
                return TAB_FILE_DATA;
            }

            public int EffectId { get { return m_EffectId; } }
            public int Id { get { return m_Id; } }
            public string KeyWords { get { return m_KeyWords; } }

            public static bool LoadTable(Dictionary<int, List<object>> _tab)
            {
                if (false == TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
                {
                    throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
                }
                return true;
            }

            /// <summary>
            /// Throws a TableException if the row isn't exactly 4 entries long. The keyword text is
            /// stored as given, without splitting or trimming, and the two ids go through
            /// TableManager.ConvertToInt32. Nodes for the same skey are appended, not replaced.
            /// </summary>
            public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
            {
                if (valuesList.Length != (int)_ID.MAX_RECORD)
                {
                    throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD,
                        valuesList.Length);
                }

                Tab_ChatEffect node = new Tab_ChatEffect();
                node.m_EffectId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTID]);
                node.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
                node.m_KeyWords = valuesList[(int)_ID.ID_KEYWORDS];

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
