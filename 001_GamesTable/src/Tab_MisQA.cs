/*
 * Loads the 8-column question table into Tab_MisQA objects holding a question text, four option
 * strings and an integer correct-answer value. LoadTable hands SerializableTable to
 * TableManager.ReaderPList as the per-row callback, and the caller's dictionary collects the
 * objects under each row key.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Tab_MisQA
    {
        public int CorrectAnswer { get { return this.m_CorrectAnswer; } }
        public int Id { get { return this.m_Id; } }

        public int getOptionCount()
        {
            return 4;
        }

        /// <summary>
        /// Option columns 4–7 map to indexes 0–3, so index 0 returns the ID_OPTION1 column. Indexes
        /// outside 0–3 return string.Empty.
        /// </summary>
        public string GetOptionbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 4))
            {
                return this.m_Option[idx];
            }
            return string.Empty;
        }



        public string Question { get { return this.m_Question; } }

        private enum _ID
        {
            INVLAID_INDEX = -1,
            /// <summary>
            /// CorrectAnswer is stored as a plain integer from column 3. Nothing here checks it
            /// against the four options or decides whether it counts from 0 or 1.
            /// </summary>
            ID_CORRECTANSWER = 3,
            ID_ID = 0,
            ID_OPTION1 = 4,
            ID_OPTION2 = 5,
            ID_OPTION3 = 6,
            ID_OPTION4 = 7,
            ID_QUESTION = 2,
            MAX_RECORD = 8
        }

        private const string TAB_FILE_DATA = "Table/MisQA.txt";

        public static string GetInstanceFile()
        {
            return "Table/MisQA.txt";
        }

        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Games.Table.Tab_MisQA.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // A row with any field count other than 8 throws before the object is built.
            if (valuesList.Length != 8)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            // The new object already has a 4-slot m_Option array from its initializer, and the
            // writes below fill it.
            Tab_MisQA item = new Tab_MisQA();
            item.m_CorrectAnswer = TableManager.ConvertToInt32(valuesList[3]);
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            item.m_Option[0] = valuesList[4];
            item.m_Option[1] = valuesList[5];
            item.m_Option[2] = valuesList[6];
            item.m_Option[3] = valuesList[7];
            item.m_Question = valuesList[2];
            // A repeated key adds to the existing list in row order.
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

        private int m_CorrectAnswer;
        private int m_Id;
        private string m_Question;
        private string[] m_Option = new string[4];
    }
}
