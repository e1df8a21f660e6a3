/*
 * Turns each row of a data file into an object with an id, two gather costs and two ten-entry
 * arrays of per-level costs, and files it in the caller's dictionary under the row's key.
 * LoadTable passes SerializableTable, the per-row builder, to TableManager.ReaderPList together
 * with that dictionary. For each row, SerializableTable checks the cell count, converts every used
 * cell to an int and appends the object. The level arrays are read only through their index
 * getters, which check the index against the count constants.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of SpiritsFragmentCost.txt: fragment and stuff costs of one spirit, to gather and per level.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_SpiritsFragmentCost
	{
		/// <summary>
		/// Column 1 has no entry and is skipped. The ten frag-cost columns run from 4 to 13 and the
		/// ten stuff-cost columns from 14 to 23, so a row must have exactly 24 cells, the value of
		/// MAX_RECORD.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_GATHERFRAGCOST = 2,
			ID_GATHERSTUFFCOST = 3,
			ID_LEVELFRAGCOST_1 = 4,
			ID_LEVELFRAGCOST_2 = 5,
			ID_LEVELFRAGCOST_3 = 6,
			ID_LEVELFRAGCOST_4 = 7,
			ID_LEVELFRAGCOST_5 = 8,
			ID_LEVELFRAGCOST_6 = 9,
			ID_LEVELFRAGCOST_7 = 10,
			ID_LEVELFRAGCOST_8 = 11,
			ID_LEVELFRAGCOST_9 = 12,
			ID_LEVELFRAGCOST_10 = 13,
			ID_LEVELSTUFFCOST_1 = 14,
			ID_LEVELSTUFFCOST_2 = 15,
			ID_LEVELSTUFFCOST_3 = 16,
			ID_LEVELSTUFFCOST_4 = 17,
			ID_LEVELSTUFFCOST_5 = 18,
			ID_LEVELSTUFFCOST_6 = 19,
			ID_LEVELSTUFFCOST_7 = 20,
			ID_LEVELSTUFFCOST_8 = 21,
			ID_LEVELSTUFFCOST_9 = 22,
			ID_LEVELSTUFFCOST_10 = 23,
			MAX_RECORD = 24,
		}

		const string TAB_FILE_DATA = @"Table/SpiritsFragmentCost.txt";

		int m_Id;
		int m_GatherFragCost;
		int m_GatherStuffCost;
		const int cst_LevelFragCostCount = 10;
		/// <summary>
		/// Each instance gets its own arrays sized by the constants, and they hold zeros until
		/// SerializableTable writes all ten slots.
		/// </summary>
		int[] m_LevelFragCost = new int[cst_LevelFragCostCount];
		const int cst_LevelStuffCostCount = 10;
		int[] m_LevelStuffCost = new int[cst_LevelStuffCostCount];

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int GatherFragCost
		{
			get { return m_GatherFragCost; }
		}

		public int GatherStuffCost
		{
			get { return m_GatherStuffCost; }
		}

		public int getLevelFragCostCount()
		{
			return cst_LevelFragCostCount;
		}

		public int GetLevelFragCostbyIndex(int idx)
		{
			// Index k reads the value from column 4 + k, so idx 0 gives column 4 and idx 9 gives
			// column 13. Outside 0 to 9 the result is -1, the same as a stored -1.
			if (0 <= idx && idx < cst_LevelFragCostCount)
			{
				return m_LevelFragCost[idx];
			}
			return -1;
		}

		public int getLevelStuffCostCount()
		{
			return cst_LevelStuffCostCount;
		}

		public int GetLevelStuffCostbyIndex(int idx)
		{
			// Index k reads the value from column 14 + k, so idx 2 gives column 16. An
			// out-of-range index returns -1.
			if (0 <= idx && idx < cst_LevelStuffCostCount)
			{
				return m_LevelStuffCost[idx];
			}
			return -1;
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// Either returns true or throws, so the caller never sees false.
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// Any other cell count, for example 23, aborts the load with an exception giving the
			// file name, the expected 24 and the actual count.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_SpiritsFragmentCost _Instance = new Tab_SpiritsFragmentCost();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_GatherFragCost = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GATHERFRAGCOST]);
			_Instance.m_GatherStuffCost = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GATHERSTUFFCOST]);
			_Instance.m_LevelFragCost[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELFRAGCOST_1]);
			_Instance.m_LevelFragCost[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELFRAGCOST_2]);
			_Instance.m_LevelFragCost[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELFRAGCOST_3]);
			_Instance.m_LevelFragCost[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELFRAGCOST_4]);
			_Instance.m_LevelFragCost[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELFRAGCOST_5]);
			_Instance.m_LevelFragCost[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELFRAGCOST_6]);
			_Instance.m_LevelFragCost[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELFRAGCOST_7]);
			_Instance.m_LevelFragCost[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELFRAGCOST_8]);
			_Instance.m_LevelFragCost[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELFRAGCOST_9]);
			_Instance.m_LevelFragCost[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELFRAGCOST_10]);
			_Instance.m_LevelStuffCost[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELSTUFFCOST_1]);
			_Instance.m_LevelStuffCost[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELSTUFFCOST_2]);
			_Instance.m_LevelStuffCost[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELSTUFFCOST_3]);
			_Instance.m_LevelStuffCost[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELSTUFFCOST_4]);
			_Instance.m_LevelStuffCost[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELSTUFFCOST_5]);
			_Instance.m_LevelStuffCost[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELSTUFFCOST_6]);
			_Instance.m_LevelStuffCost[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELSTUFFCOST_7]);
			_Instance.m_LevelStuffCost[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELSTUFFCOST_8]);
			_Instance.m_LevelStuffCost[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELSTUFFCOST_9]);
			_Instance.m_LevelStuffCost[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELSTUFFCOST_10]);
			List<object> rows;
			// The first row for a key creates its list. Later rows with the same key are appended
			// in read order and do not replace earlier ones.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
