/*
 * Loads the fellow closeness level table. LoadTable gives TableManager.ReaderPList this file's
 * path and SerializableTable, and throws on failure. Each row needs exactly five values. Column 0
 * and column 2 are read as integers, and columns 3 and 4 are read as floats. The new row object is
 * appended to the dictionary list for its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of FellowCloseLevel.txt: one closeness level of a fellow.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_FellowCloseLevel
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_VALUE = 2,
			ID_SKILLRATE = 3,
			ID_COMBATFACTOR = 4,
			MAX_RECORD = 5,
		}

		const string TAB_FILE_DATA = @"Table/FellowCloseLevel.txt";

		int m_Id;
		int m_Value;
		/// <summary>
		/// SkillRate and CombatFactor are floats, unlike the integer fields above them.
		/// </summary>
		float m_SkillRate;
		float m_CombatFactor;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int Value
		{
			get { return m_Value; }
		}

		public float SkillRate
		{
			get { return m_SkillRate; }
		}

		public float CombatFactor
		{
			get { return m_CombatFactor; }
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
			// A width other than five throws before any conversion runs.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_FellowCloseLevel _Instance = new Tab_FellowCloseLevel();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_Value = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_VALUE]);
			// Columns 3 and 4 go through ConvertToSingle rather than ConvertToInt32, so they are
			// stored as float values.
			_Instance.m_SkillRate = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_SKILLRATE]);
			_Instance.m_CombatFactor = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_COMBATFACTOR]);
			List<object> rows;
			// Rows with the same key share one list, in the order they are read.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
