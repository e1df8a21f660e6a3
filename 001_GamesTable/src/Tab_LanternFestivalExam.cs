/*
 * Turns the text table at Table/LanternFestivalExam.txt into records that each hold an integer id
 * and ten text entries kept exactly as read. LoadTable passes the path, SerializableTable and the
 * caller's dictionary to TableManager.ReaderPList. SerializableTable checks for exactly 12 fields
 * and appends each record to the list under its key. GetExambyIndex returns an empty string for an
 * out-of-range index, because the entries are strings.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Games.Table
{
    [Serializable]
    public class Tab_LanternFestivalExam
    {
        /// <summary>
        /// Column 0 is the id, and columns 2 to 11 hold the ten exam entries, which go to
        /// m_Exam[column - 2]. Position 1 is not read.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_EXAM1 = 2,
            ID_EXAM2 = 3,
            ID_EXAM3 = 4,
            ID_EXAM4 = 5,
            ID_EXAM5 = 6,
            ID_EXAM6 = 7,
            ID_EXAM7 = 8,
            ID_EXAM8 = 9,
            ID_EXAM9 = 10,
            ID_EXAM10 = 11,

            // Max ID
            MAX_RECORD = 12
        } ;

        private const string TAB_FILE_DATA = "Table/LanternFestivalExam.txt";
        private int m_Id;
        private string[] m_Exam = new string[10];

        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), Tab_LanternFestivalExam.SerializableTable, _tab))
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
        /// Only the id is converted to an integer. Each exam column keeps whatever string the field
        /// array holds, and records sharing skey collect in one list.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // A field array of any length other than 12 throws here before any position is read.
            if (valuesList.Length != (int) _ID.MAX_RECORD)
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                                                 GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

            var data = new Tab_LanternFestivalExam();
            data.m_Exam[0] = valuesList[(int) _ID.ID_EXAM1];
            data.m_Exam[1] = valuesList[(int) _ID.ID_EXAM2];
            data.m_Exam[2] = valuesList[(int) _ID.ID_EXAM3];
            data.m_Exam[3] = valuesList[(int) _ID.ID_EXAM4];
            data.m_Exam[4] = valuesList[(int) _ID.ID_EXAM5];
            data.m_Exam[5] = valuesList[(int) _ID.ID_EXAM6];
            data.m_Exam[6] = valuesList[(int) _ID.ID_EXAM7];
            data.m_Exam[7] = valuesList[(int) _ID.ID_EXAM8];
            data.m_Exam[8] = valuesList[(int) _ID.ID_EXAM9];
            data.m_Exam[9] = valuesList[(int) _ID.ID_EXAM10];
            data.m_Id = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ID]);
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

        public int getExamCount()
        {
            return 10;
        }

        /// <summary>
        /// Valid idx runs from 0 to 9. Idx 10 gives string.Empty, which looks the same as a stored
        /// empty entry.
        /// </summary>
        public string GetExambyIndex(int idx)
        {
            if (idx >= 0 && idx < 10)
            {
                return m_Exam[idx];
            }
            return string.Empty;
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
        }
    }
}
