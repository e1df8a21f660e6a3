/*
 * Reads BigWoldPvPFinalHelpBuffInfo.txt into Tab_BigWoldPvPFinalHelpBuffInfo rows of six int
 * fields: id, level, help type, minimum and maximum help score, and combat value. LoadTable passes
 * SerializableTable to TableManager.ReaderPList, which calls it once per row. A row must have
 * exactly 7 columns, and each object is appended to the caller's dictionary list under its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of BigWoldPvPFinalHelpBuffInfo.txt: one level of a help buff in the big-world PvP final.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_BigWoldPvPFinalHelpBuffInfo
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_LEV = 2,
			ID_NEEDHELPTYPE = 3,
			ID_NEEDMINHELPSCORE = 4,
			ID_MAXHELPSCORE = 5,
			ID_COMBATVALUE = 6,
			/// <summary>
			/// 7 counts column 0, the skipped column 1 and the five fields in columns 2 to 6.
			/// </summary>
			MAX_RECORD = 7,
		}

		const string TAB_FILE_DATA = @"Table/BigWoldPvPFinalHelpBuffInfo.txt";

		int m_Id;
		int m_Lev;
		int m_NeedHelpType;
		int m_NeedMinHelpScore;
		int m_MaxHelpScore;
		int m_CombatValue;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int Lev
		{
			get { return m_Lev; }
		}

		public int NeedHelpType
		{
			get { return m_NeedHelpType; }
		}

		public int NeedMinHelpScore
		{
			get { return m_NeedMinHelpScore; }
		}

		public int MaxHelpScore
		{
			get { return m_MaxHelpScore; }
		}

		public int CombatValue
		{
			get { return m_CombatValue; }
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				// A false result from the reader is thrown as this exception, never returned.
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// The count is checked before indexing, so a 6-column row throws this error instead of
			// failing when column 6 is read.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_BigWoldPvPFinalHelpBuffInfo _Instance = new Tab_BigWoldPvPFinalHelpBuffInfo();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_Lev = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEV]);
			_Instance.m_NeedHelpType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDHELPTYPE]);
			_Instance.m_NeedMinHelpScore = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDMINHELPSCORE]);
			_Instance.m_MaxHelpScore = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXHELPSCORE]);
			_Instance.m_CombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COMBATVALUE]);
			List<object> rows;
			// Duplicate keys add to the same list, and the earlier row is kept.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
