/*
 * Turns each row of a data file into an object with an id and ten integer attribute values, and
 * files it in the caller's dictionary under the row's key. LoadTable starts the read by handing
 * SerializableTable to TableManager.ReaderPList together with that dictionary. SerializableTable
 * builds one object from one row's cells: it checks the cell count, converts the used cells and
 * appends the object.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of SpiritsAttrLevelup.txt: one spirit attribute's value at each level.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_SpiritsAttrLevelup
	{
		/// <summary>
		/// Column 1 has no entry, so it is never read, and MAX_RECORD is the exact number of cells
		/// a row must have.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_ATTRVALUE_1 = 2,
			ID_ATTRVALUE_2 = 3,
			ID_ATTRVALUE_3 = 4,
			ID_ATTRVALUE_4 = 5,
			ID_ATTRVALUE_5 = 6,
			ID_ATTRVALUE_6 = 7,
			ID_ATTRVALUE_7 = 8,
			ID_ATTRVALUE_8 = 9,
			ID_ATTRVALUE_9 = 10,
			ID_ATTRVALUE_10 = 11,
			MAX_RECORD = 12,
		}

		const string TAB_FILE_DATA = @"Table/SpiritsAttrLevelup.txt";

		int m_Id;
		const int cst_AttrValueCount = 10;
		int[] m_AttrValue = new int[cst_AttrValueCount];

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int getAttrValueCount()
		{
			return cst_AttrValueCount;
		}

		public int GetAttrValuebyIndex(int idx)
		{
			// Index k reads the value taken from column 2 + k, so idx 3 returns column 5 and idx 9
			// returns column 11. Any index outside 0 to 9 gives -1, which looks the same as a
			// stored -1.
			if (0 <= idx && idx < cst_AttrValueCount)
			{
				return m_AttrValue[idx];
			}
			return -1;
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// Returns true or throws, so a false result never reaches the caller.
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// A row of any other width, for example 11 cells, stops the load with an exception
			// giving the file name and both counts.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_SpiritsAttrLevelup _Instance = new Tab_SpiritsAttrLevelup();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_AttrValue[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_1]);
			_Instance.m_AttrValue[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_2]);
			_Instance.m_AttrValue[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_3]);
			_Instance.m_AttrValue[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_4]);
			_Instance.m_AttrValue[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_5]);
			_Instance.m_AttrValue[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_6]);
			_Instance.m_AttrValue[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_7]);
			_Instance.m_AttrValue[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_8]);
			_Instance.m_AttrValue[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_9]);
			_Instance.m_AttrValue[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_10]);
			List<object> rows;
			// The first row for a key creates its list. Later rows with the same key are appended
			// in read order rather than replacing it.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
