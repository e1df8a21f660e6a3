/*
 * Turns rows of one table file into read-only records that mix integers, two raw strings and two
 * fixed six-slot integer arrays, and groups them by integer key in a dictionary the caller owns.
 * LoadTable passes the file path and SerializableTable to TableManager.ReaderPList along with that
 * dictionary, and throws if the reader reports failure. SerializableTable requires exactly 26
 * strings per row, converts them by their _ID positions and appends the record under the given
 * key. The two arrays are read through index accessors that return -1 outside 0 to 5 instead of
 * throwing.
 */
namespace Games.Table
{
	using System;
	using System.Collections.Generic;

	[Serializable]
	public class Tab_CopyScene
	{
		private const string 			TAB_FILE_DATA = "Table/CopyScene.txt";

		/// <summary>
		/// Both arrays are created at size 6 with every record, and SerializableTable overwrites
		/// all six slots of each.
		/// </summary>
		private Int32[]				m_SoloRule= new Int32[6];
		private Int32[]				m_TeamRule= new Int32[6];
		private Int32				m_ActivenessIndex;
		private Int32				m_FriendPointValue;
		private Int32				m_Id;
		private String				m_Info;
		private Int32				m_IsCanReenter;
		private Int32				m_IsNeedToPushFiend;
		private Int32				m_LeftClose;
		private Int32				m_LifeTime;
		private String				m_Name;
		private Int32				m_OpenID;
		private Int32				m_ResetID;
		private Int32				m_ScriptID;
		private Int32				m_TickTime;

		/// <summary>
		/// Column 1 has no entry and is never read, but MAX_RECORD still counts it, so a row must
		/// carry 26 strings (indices 0 to 25). The six SoloRule columns sit at 10 to 15 and the six
		/// TeamRule columns at 16 to 21.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,

			ID_ID						= 0,
			ID_NAME						= 2,
			ID_INFO						= 3,
			ID_SCRIPTID						= 4,
			ID_LEFTCLOSE						= 5,
			ID_TICKTIME						= 6,
			ID_LIFETIME						= 7,
			ID_OPENID						= 8,
			ID_RESETID						= 9,
			ID_SOLORULE1						= 10,
			ID_SOLORULE2						= 11,
			ID_SOLORULE3						= 12,
			ID_SOLORULE4						= 13,
			ID_SOLORULE5						= 14,
			ID_SOLORULE6						= 15,
			ID_TEAMRULE1						= 16,
			ID_TEAMRULE2						= 17,
			ID_TEAMRULE3						= 18,
			ID_TEAMRULE4						= 19,
			ID_TEAMRULE5						= 20,
			ID_TEAMRULE6						= 21,
			ID_ACTIVENESSINDEX						= 22,
			ID_ISNEEDTOPUSHFIEND						= 23,
			ID_FRIENDPOINTVALUE						= 24,
			ID_ISCANREENTER						= 25,

			MAX_RECORD = 26,
		}

		#region Instance
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
		#endregion

		public Int32 ActivenessIndex
		{
			get { return m_ActivenessIndex; }
		}

		public Int32 FriendPointValue
		{
			get { return m_FriendPointValue; }
		}

		public Int32 Id
		{
			get { return m_Id; }
		}

		public String Info
		{
			get { return m_Info; }
		}

		public Int32 IsCanReenter
		{
			get { return m_IsCanReenter; }
		}

		public Int32 IsNeedToPushFiend
		{
			get { return m_IsNeedToPushFiend; }
		}

		public Int32 LeftClose
		{
			get { return m_LeftClose; }
		}

		public Int32 LifeTime
		{
			get { return m_LifeTime; }
		}

		public String Name
		{
			get { return m_Name; }
		}

		public Int32 OpenID
		{
			get { return m_OpenID; }
		}

		public Int32 ResetID
		{
			get { return m_ResetID; }
		}

		public Int32 ScriptID
		{
			get { return m_ScriptID; }
		}

		/// <summary>
		/// Returns a fixed 6 that must stay equal to the size of m_SoloRule and the bound checked
		/// in GetSoloRulebyIndex.
		/// </summary>
		public Int32 getSoloRuleCount()
		{
			return 6;
		}

		/// <summary>
		/// For example, idx 3 returns the value read from column 13 (SOLORULE4), while idx 6 or -1
		/// returns -1. A stored -1 looks the same as an out-of-range index.
		/// </summary>
		public Int32 GetSoloRulebyIndex(Int32 idx)
		{
			if( idx >= 0 && idx < 6 )
			{
				return m_SoloRule[idx];
			}
			return -1;
		}

		/// <summary>
		/// Returns a fixed 6 that must stay equal to the size of m_TeamRule and the bound checked
		/// in GetTeamRulebyIndex.
		/// </summary>
		public Int32 getTeamRuleCount()
		{
			return 6;
		}

		/// <summary>
		/// For example, idx 0 returns the value from column 16 (TEAMRULE1), and any idx outside 0
		/// to 5 returns -1 rather than throwing.
		/// </summary>
		public Int32 GetTeamRulebyIndex(Int32 idx)
		{
			if( idx >= 0 && idx < 6 )
			{
				return m_TeamRule[idx];
			}
			return -1;
		}

		public Int32 TickTime
		{
			get { return m_TickTime; }
		}

		/// <summary>
		/// Either returns true or throws; it never returns false. Records are added to _tab in
		/// place.
		/// </summary>
		static public bool LoadTable(System.Collections.Generic.Dictionary<Int32, System.Collections.Generic.List<System.Object> > _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}

			return true;
		}

		static public void SerializableTable( System.String[] valuesList, System.Int32 skey, System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<System.Object>> _hash )
		{
			// A row with the wrong number of strings throws before any record is built, so _hash
			// gets nothing for it.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length );
			}

			Tab_CopyScene itemTable = new Tab_CopyScene();
			itemTable.m_ActivenessIndex = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ACTIVENESSINDEX]);
			itemTable.m_FriendPointValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FRIENDPOINTVALUE]);
			itemTable.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// Info and Name are stored as the raw row strings, with no conversion; every other
			// field goes through TableManager.ConvertToInt32.
			itemTable.m_Info = valuesList[(int)_ID.ID_INFO];
			itemTable.m_IsCanReenter = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISCANREENTER]);
			itemTable.m_IsNeedToPushFiend = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISNEEDTOPUSHFIEND]);
			itemTable.m_LeftClose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEFTCLOSE]);
			itemTable.m_LifeTime = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LIFETIME]);
			itemTable.m_Name = valuesList[(int)_ID.ID_NAME];
			itemTable.m_OpenID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_OPENID]);
			itemTable.m_ResetID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RESETID]);
			itemTable.m_ScriptID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCRIPTID]);
			// Array slot i is filled from column 10 + i, so slot 0 comes from column 10 and slot 5
			// from column 15.
			itemTable.m_SoloRule[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SOLORULE1]);
			itemTable.m_SoloRule[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SOLORULE2]);
			itemTable.m_SoloRule[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SOLORULE3]);
			itemTable.m_SoloRule[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SOLORULE4]);
			itemTable.m_SoloRule[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SOLORULE5]);
			itemTable.m_SoloRule[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SOLORULE6]);
			// Array slot i is filled from column 16 + i, so slot 5 comes from column 21.
			itemTable.m_TeamRule[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TEAMRULE1]);
			itemTable.m_TeamRule[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TEAMRULE2]);
			itemTable.m_TeamRule[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TEAMRULE3]);
			itemTable.m_TeamRule[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TEAMRULE4]);
			itemTable.m_TeamRule[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TEAMRULE5]);
			itemTable.m_TeamRule[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TEAMRULE6]);
			itemTable.m_TickTime = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TICKTIME]);

			// A repeated skey appends to the existing list rather than replacing it, so every row
			// under one key is kept in arrival order.
			if (_hash.ContainsKey(skey))
			{
				List<System.Object> list = _hash[skey];
				list.Add(itemTable);
			}
			else
			{
				List<System.Object> list= new List<System.Object>();
				list.Add(itemTable);
				_hash.Add(skey, list);
			}
		}
	}
}
