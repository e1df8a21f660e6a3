/*
 * Loads Relation.txt into Tab_Relation objects, each holding an id and a fixed array of ten
 * integer relation values. LoadTable hands the path and SerializableTable to
 * TableManager.ReaderPList. SerializableTable requires 12 columns, parses column 0 as the id and
 * columns 2 to 11 into array slots 0 to 9, then appends the object to the key's list. Callers read
 * the array through getRelationCount and GetRelationbyIndex.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of Relation.txt: how the row's force sees each other force (a REPUTATION_TYPE value per force).
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_Relation
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_RELATION_1 = 2,
			ID_RELATION_2 = 3,
			ID_RELATION_3 = 4,
			ID_RELATION_4 = 5,
			ID_RELATION_5 = 6,
			ID_RELATION_6 = 7,
			ID_RELATION_7 = 8,
			ID_RELATION_8 = 9,
			ID_RELATION_9 = 10,
			ID_RELATION_10 = 11,
			/// <summary>
			/// 12 columns: the id, the unread column and the ten relation values.
			/// </summary>
			MAX_RECORD = 12,
		}

		const string TAB_FILE_DATA = @"Table/Relation.txt";

		int m_Id;
		const int cst_RelationCount = 10;
		/// <summary>
		/// Slot i is filled from column i + 2, e.g. slot 3 from column 5 (ID_RELATION_4); the
		/// length must match the ten RELATION enum entries and the ten assignments in
		/// SerializableTable.
		/// </summary>
		int[] m_Relation = new int[cst_RelationCount];

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int getRelationCount()
		{
			// Always 10, the array length, whatever the row's content.
			return cst_RelationCount;
		}

		public int GetRelationbyIndex(int idx)
		{
			if (0 <= idx && idx < cst_RelationCount)
			{
				return m_Relation[idx];
			}
			// Indices outside 0..9 give -1, so GetRelationbyIndex(10) is -1; a stored -1 looks the
			// same.
			return -1;
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_Relation _Instance = new Tab_Relation();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_Relation[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RELATION_1]);
			_Instance.m_Relation[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RELATION_2]);
			_Instance.m_Relation[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RELATION_3]);
			_Instance.m_Relation[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RELATION_4]);
			_Instance.m_Relation[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RELATION_5]);
			_Instance.m_Relation[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RELATION_6]);
			_Instance.m_Relation[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RELATION_7]);
			_Instance.m_Relation[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RELATION_8]);
			_Instance.m_Relation[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RELATION_9]);
			_Instance.m_Relation[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RELATION_10]);
			List<object> rows;
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
