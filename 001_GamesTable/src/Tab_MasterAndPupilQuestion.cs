/*
 * Turns the rows of the MasterAndPupilQuestion table file into read-only records, each with
 * question text and ten answer ids. LoadTable passes the path and SerializableTable to
 * TableManager.ReaderPList. SerializableTable checks the column count, parses the answer columns
 * into an array, and appends the record to the list stored under the row's key. The answers are
 * read by index.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Games.Table
{

	[System.Serializable]
	public class Tab_MasterAndPupilQuestion
	{
	    private const string TAB_FILE_DATA = "Table/MasterAndPupilQuestion.txt";
	
		/// <summary>
		/// Column 1 is skipped. MAX_RECORD follows ID_ANSWER10 = 12, so every row needs 13 values.
		/// </summary>
		enum _ID
		{
		    INVLAID_INDEX = -1,
		
		    ID_ID = 0, // int
		    ID_QUESTIONCONTENT = 2, // string
		    ID_ANSWER1 = 3, // int
		    ID_ANSWER2 = 4, // int
		    ID_ANSWER3 = 5, // int
		    ID_ANSWER4 = 6, // int
		    ID_ANSWER5 = 7, // int
		    ID_ANSWER6 = 8, // int
		    ID_ANSWER7 = 9, // int
		    ID_ANSWER8 = 10, // int
		    ID_ANSWER9 = 11, // int
		    ID_ANSWER10 = 12, // int
		
		    MAX_RECORD,
		};
		
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}
		
		public static bool LoadTable(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _tab)
		{
		    if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
		    {
		        throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
		    }
		
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _hash)
		{
		    // The size check comes first, so a row with a missing answer column throws here and no
		    // record is added.
		    if (valuesList.Length != (int)_ID.MAX_RECORD)
		    {
		        throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		    }

			Tab_MasterAndPupilQuestion rs = new Tab_MasterAndPupilQuestion();
			// Answer columns 3 to 12 fill slots 0 to 9, so ANSWER7 (column 9) lands in
			// m_Answer[6].
			rs.m_Answer[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWER1]);
			rs.m_Answer[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWER2]);
			rs.m_Answer[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWER3]);
			rs.m_Answer[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWER4]);
			rs.m_Answer[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWER5]);
			rs.m_Answer[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWER6]);
			rs.m_Answer[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWER7]);
			rs.m_Answer[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWER8]);
			rs.m_Answer[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWER9]);
			rs.m_Answer[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWER10]);
			rs.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// The question text is stored as read.
			rs.m_QuestionContent = valuesList[(int)_ID.ID_QUESTIONCONTENT];
			// The first row for a key creates the list, and later rows with the same key are
			// appended.
			if (_hash.ContainsKey(skey))
			{
		        List<object> ls = _hash[skey];
		        ls.Add(rs);
			}
			else
			{
		        List<object> ls = new List<object>();
		        ls.Add(rs);
				_hash.Add(skey, ls);
			}
		}

		
		public int getAnswerCount() { return 10; }
		/// <summary>
		/// An index outside 0 to 9 returns -1 instead of throwing, so that value looks the same as
		/// a stored answer of -1.
		/// </summary>
		public int GetAnswerbyIndex(int idx)
		{
			if (idx >= 0 && idx < 10)
			{
				return m_Answer[idx];
			}
			return -1;
		}
		public int Id { get { return m_Id; } }
		public string QuestionContent { get { return m_QuestionContent; } }
		/// <summary>
		/// The length 10 must match getAnswerCount and the getter bound.
		/// </summary>
		int[] m_Answer = new int[10];
		int m_Id;
		string m_QuestionContent;

	}
}
