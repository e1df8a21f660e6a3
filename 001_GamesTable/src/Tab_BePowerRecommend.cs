/*
 * Reads BePowerRecommend.txt into Tab_BePowerRecommend rows, each holding an id and four ten-entry
 * arrays: title ids, description ids, first options and second options. LoadTable hands
 * SerializableTable to TableManager.ReaderPList, which calls it once per row with the split
 * columns and a key. Each row must have exactly 42 columns. The fields are converted to int and
 * the new object is appended to the list under its key. Outside code reads the arrays only through
 * the count and by-index getters, which share one bounds rule.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of BePowerRecommend.txt: per-class recommendation titles, texts and button functions.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_BePowerRecommend
	{
		/// <summary>
		/// After the skipped column 1, the columns run in four blocks of ten: titles 2-11,
		/// descriptions 12-21, first options 22-31 and second options 32-41.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_CLASSTITLEID_1 = 2,
			ID_CLASSTITLEID_2 = 3,
			ID_CLASSTITLEID_3 = 4,
			ID_CLASSTITLEID_4 = 5,
			ID_CLASSTITLEID_5 = 6,
			ID_CLASSTITLEID_6 = 7,
			ID_CLASSTITLEID_7 = 8,
			ID_CLASSTITLEID_8 = 9,
			ID_CLASSTITLEID_9 = 10,
			ID_CLASSTITLEID_10 = 11,
			ID_CLASSDECID_1 = 12,
			ID_CLASSDECID_2 = 13,
			ID_CLASSDECID_3 = 14,
			ID_CLASSDECID_4 = 15,
			ID_CLASSDECID_5 = 16,
			ID_CLASSDECID_6 = 17,
			ID_CLASSDECID_7 = 18,
			ID_CLASSDECID_8 = 19,
			ID_CLASSDECID_9 = 20,
			ID_CLASSDECID_10 = 21,
			ID_CLASSFIRSTOPT_1 = 22,
			ID_CLASSFIRSTOPT_2 = 23,
			ID_CLASSFIRSTOPT_3 = 24,
			ID_CLASSFIRSTOPT_4 = 25,
			ID_CLASSFIRSTOPT_5 = 26,
			ID_CLASSFIRSTOPT_6 = 27,
			ID_CLASSFIRSTOPT_7 = 28,
			ID_CLASSFIRSTOPT_8 = 29,
			ID_CLASSFIRSTOPT_9 = 30,
			ID_CLASSFIRSTOPT_10 = 31,
			ID_CLASSSECOPT_1 = 32,
			ID_CLASSSECOPT_2 = 33,
			ID_CLASSSECOPT_3 = 34,
			ID_CLASSSECOPT_4 = 35,
			ID_CLASSSECOPT_5 = 36,
			ID_CLASSSECOPT_6 = 37,
			ID_CLASSSECOPT_7 = 38,
			ID_CLASSSECOPT_8 = 39,
			ID_CLASSSECOPT_9 = 40,
			ID_CLASSSECOPT_10 = 41,
			/// <summary>
			/// 42 is 2 + 4 × 10; an eleventh entry in any block would shift every later column and
			/// change this count.
			/// </summary>
			MAX_RECORD = 42,
		}

		const string TAB_FILE_DATA = @"Table/BePowerRecommend.txt";

		int m_Id;
		const int cst_ClassTitleIdCount = 10;
		/// <summary>
		/// Entry i of each array lines up with entry i of the others, the four filled from columns
		/// 10 apart, so index 3 reads columns 5, 15, 25 and 35.
		/// </summary>
		int[] m_ClassTitleId = new int[cst_ClassTitleIdCount];
		const int cst_ClassDecIdCount = 10;
		int[] m_ClassDecId = new int[cst_ClassDecIdCount];
		const int cst_ClassFirstOptCount = 10;
		int[] m_ClassFirstOpt = new int[cst_ClassFirstOptCount];
		const int cst_ClassSecOptCount = 10;
		int[] m_ClassSecOpt = new int[cst_ClassSecOptCount];

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		/// <summary>
		/// Returns the fixed 10, the length of the array GetClassTitleIdbyIndex reads, not a count
		/// of filled entries.
		/// </summary>
		public int getClassTitleIdCount()
		{
			return cst_ClassTitleIdCount;
		}

		public int GetClassTitleIdbyIndex(int idx)
		{
			// An idx outside 0..9 gets -1 rather than an exception, and a stored -1 reads the
			// same.
			if (0 <= idx && idx < cst_ClassTitleIdCount)
			{
				return m_ClassTitleId[idx];
			}
			return -1;
		}

		public int getClassDecIdCount()
		{
			return cst_ClassDecIdCount;
		}

		public int GetClassDecIdbyIndex(int idx)
		{
			// Same bounds rule as the title getter: 0..9 return the stored id and anything else
			// returns -1.
			if (0 <= idx && idx < cst_ClassDecIdCount)
			{
				return m_ClassDecId[idx];
			}
			return -1;
		}

		public int getClassFirstOptCount()
		{
			return cst_ClassFirstOptCount;
		}

		public int GetClassFirstOptbyIndex(int idx)
		{
			// Only indexes 0..9 are valid; 10 or a negative index returns -1.
			if (0 <= idx && idx < cst_ClassFirstOptCount)
			{
				return m_ClassFirstOpt[idx];
			}
			return -1;
		}

		public int getClassSecOptCount()
		{
			return cst_ClassSecOptCount;
		}

		public int GetClassSecOptbyIndex(int idx)
		{
			// Only indexes 0..9 are valid; out of range returns -1, matching the other three
			// getters.
			if (0 <= idx && idx < cst_ClassSecOptCount)
			{
				return m_ClassSecOpt[idx];
			}
			return -1;
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				// A false result from the reader becomes this exception, so the method only ever
				// returns true.
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// The count is checked before any field is read, so a short row throws here instead of
			// raising an IndexOutOfRangeException below.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_BePowerRecommend _Instance = new Tab_BePowerRecommend();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// Each assignment maps enum entry _N to array index N-1, so ID_CLASSTITLEID_10 (column
			// 11) fills index 9.
			_Instance.m_ClassTitleId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSTITLEID_1]);
			_Instance.m_ClassTitleId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSTITLEID_2]);
			_Instance.m_ClassTitleId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSTITLEID_3]);
			_Instance.m_ClassTitleId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSTITLEID_4]);
			_Instance.m_ClassTitleId[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSTITLEID_5]);
			_Instance.m_ClassTitleId[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSTITLEID_6]);
			_Instance.m_ClassTitleId[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSTITLEID_7]);
			_Instance.m_ClassTitleId[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSTITLEID_8]);
			_Instance.m_ClassTitleId[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSTITLEID_9]);
			_Instance.m_ClassTitleId[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSTITLEID_10]);
			// Description ids start at column 12, straight after the ten title columns.
			_Instance.m_ClassDecId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSDECID_1]);
			_Instance.m_ClassDecId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSDECID_2]);
			_Instance.m_ClassDecId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSDECID_3]);
			_Instance.m_ClassDecId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSDECID_4]);
			_Instance.m_ClassDecId[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSDECID_5]);
			_Instance.m_ClassDecId[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSDECID_6]);
			_Instance.m_ClassDecId[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSDECID_7]);
			_Instance.m_ClassDecId[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSDECID_8]);
			_Instance.m_ClassDecId[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSDECID_9]);
			_Instance.m_ClassDecId[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSDECID_10]);
			// First options take columns 22 to 31 into indexes 0 to 9.
			_Instance.m_ClassFirstOpt[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSFIRSTOPT_1]);
			_Instance.m_ClassFirstOpt[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSFIRSTOPT_2]);
			_Instance.m_ClassFirstOpt[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSFIRSTOPT_3]);
			_Instance.m_ClassFirstOpt[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSFIRSTOPT_4]);
			_Instance.m_ClassFirstOpt[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSFIRSTOPT_5]);
			_Instance.m_ClassFirstOpt[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSFIRSTOPT_6]);
			_Instance.m_ClassFirstOpt[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSFIRSTOPT_7]);
			_Instance.m_ClassFirstOpt[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSFIRSTOPT_8]);
			_Instance.m_ClassFirstOpt[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSFIRSTOPT_9]);
			_Instance.m_ClassFirstOpt[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSFIRSTOPT_10]);
			// Second options take the last ten columns, 32 to 41; column 41 is the final one a
			// 42-column row has.
			_Instance.m_ClassSecOpt[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSSECOPT_1]);
			_Instance.m_ClassSecOpt[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSSECOPT_2]);
			_Instance.m_ClassSecOpt[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSSECOPT_3]);
			_Instance.m_ClassSecOpt[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSSECOPT_4]);
			_Instance.m_ClassSecOpt[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSSECOPT_5]);
			_Instance.m_ClassSecOpt[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSSECOPT_6]);
			_Instance.m_ClassSecOpt[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSSECOPT_7]);
			_Instance.m_ClassSecOpt[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSSECOPT_8]);
			_Instance.m_ClassSecOpt[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSSECOPT_9]);
			_Instance.m_ClassSecOpt[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSSECOPT_10]);
			List<object> rows;
			// Rows with the same key build up in one list in read order, so a duplicate key does
			// not overwrite the earlier row.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
