/*
 * Turns the rows of the MasterAndPupilAnswer table file into read-only records, each with answer
 * text, a next-question id and three tag values. LoadTable passes the path and SerializableTable
 * to TableManager.ReaderPList. SerializableTable checks the row's column count, parses the values,
 * and appends the record under the row's key. The tags are read by index.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Games.Table
{

	[System.Serializable]
	public class Tab_MasterAndPupilAnswer
	{
	    private const string TAB_FILE_DATA = "Table/MasterAndPupilAnswer.txt";
	
		/// <summary>
		/// Column 1 is skipped. MAX_RECORD follows ID_ANSWERTAG3 = 6, so each row must have exactly
		/// 7 values.
		/// </summary>
		enum _ID
		{
		    INVLAID_INDEX = -1,
		
		    ID_ID = 0, // int
		    ID_ANSWERCONTENT = 2, // string
		    ID_ANSWERNEXTQUESTIONID = 3, // int
		    ID_ANSWERTAG1 = 4, // int
		    ID_ANSWERTAG2 = 5, // int
		    ID_ANSWERTAG3 = 6, // int
		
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
		    if (valuesList.Length != (int)_ID.MAX_RECORD)
		    {
		        throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		    }

			Tab_MasterAndPupilAnswer rs = new Tab_MasterAndPupilAnswer();
			// The answer text is kept as read; every other column goes through ConvertToInt32.
			rs.m_AnswerContent = valuesList[(int)_ID.ID_ANSWERCONTENT];
			rs.m_AnswerNextQuestionId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWERNEXTQUESTIONID]);
			// Tag columns 4, 5 and 6 fill m_AnswerTag slots 0, 1 and 2.
			rs.m_AnswerTag[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWERTAG1]);
			rs.m_AnswerTag[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWERTAG2]);
			rs.m_AnswerTag[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ANSWERTAG3]);
			rs.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// Rows that share a key are all kept, in read order, in one list.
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

		
		public string AnswerContent { get { return m_AnswerContent; } }
		public int AnswerNextQuestionId { get { return m_AnswerNextQuestionId; } }
		/// 1匹配度，2大侠匹配度，3师徒缘分值1
		public int getAnswerTagCount() { return 3; }
		/// 1匹配度，2大侠匹配度，3师徒缘分值1
		public int GetAnswerTagbyIndex(int idx)
		{
			if (idx >= 0 && idx < 3)
			{
				return m_AnswerTag[idx];
			}
			return -1;
		}
		public int Id { get { return m_Id; } }
		string m_AnswerContent;
		int m_AnswerNextQuestionId;
		int m_Id;
		/// <summary>
		/// The length 3 must stay equal to getAnswerTagCount and the getter bound.
		/// </summary>
		int[] m_AnswerTag = new int[3];

	}
}
