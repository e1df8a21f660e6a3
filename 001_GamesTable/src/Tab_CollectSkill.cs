/*
 * Builds read-only records of eight integer columns from the rows of one table file and files them
 * into a dictionary the caller owns, grouped by an integer key. LoadTable passes the file path,
 * its own SerializableTable callback and that dictionary to TableManager.ReaderPList.
 * SerializableTable takes one row's strings and a key, checks the column count, converts each
 * column found at its _ID position and appends the new record under the key. The class has no
 * setters, so a record's values stay as SerializableTable filled them.
 */
namespace Games.Table
{
	using System;
	using System.Collections.Generic;

	[Serializable]
	public class Tab_CollectSkill
	{
		private const string 			TAB_FILE_DATA = "Table/CollectSkill.txt";

		private Int32				m_CollectFineId;
		private Int32				m_CollectNormalId;
		private Int32				m_Id;
		private Int32				m_NeedExp;
		private Int32				m_NeedSilverCoin;
		private Int32				m_PlayerLevel;
		private Int32				m_SkillLevel;
		private Int32				m_SkillType;

		/// <summary>
		/// Maps each field to its column position in a row. Position 1 has no entry, so that column
		/// is never read but still counts toward MAX_RECORD: a row holds exactly 9 strings, at
		/// indices 0 to 8.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,

			ID_ID						= 0,
			ID_SKILLTYPE						= 2,
			ID_SKILLLEVEL						= 3,
			ID_PLAYERLEVEL						= 4,
			ID_COLLECTNORMALID						= 5,
			ID_COLLECTFINEID						= 6,
			ID_NEEDEXP						= 7,
			ID_NEEDSILVERCOIN						= 8,

			MAX_RECORD = 9,
		}

		#region Instance
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
		#endregion

		public Int32 CollectFineId
		{
			get { return m_CollectFineId; }
		}

		public Int32 CollectNormalId
		{
			get { return m_CollectNormalId; }
		}

		public Int32 Id
		{
			get { return m_Id; }
		}

		public Int32 NeedExp
		{
			get { return m_NeedExp; }
		}

		public Int32 NeedSilverCoin
		{
			get { return m_NeedSilverCoin; }
		}

		public Int32 PlayerLevel
		{
			get { return m_PlayerLevel; }
		}

		public Int32 SkillLevel
		{
			get { return m_SkillLevel; }
		}

		public Int32 SkillType
		{
			get { return m_SkillType; }
		}

		/// <summary>
		/// Either returns true or throws; it never returns false. The rows end up in _tab itself,
		/// not in a new dictionary.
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
			// A row with 8 or 10 strings throws here, before any record is built, so nothing is
			// added to _hash for it.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length );
			}

			Tab_CollectSkill itemTable = new Tab_CollectSkill();
			// Fields are read by their _ID positions, so the order of these assignments does not
			// matter.
			itemTable.m_CollectFineId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLLECTFINEID]);
			itemTable.m_CollectNormalId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLLECTNORMALID]);
			itemTable.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			itemTable.m_NeedExp = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDEXP]);
			itemTable.m_NeedSilverCoin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDSILVERCOIN]);
			itemTable.m_PlayerLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PLAYERLEVEL]);
			itemTable.m_SkillLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SKILLLEVEL]);
			itemTable.m_SkillType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SKILLTYPE]);

			// Rows sharing a key are all kept: a repeated skey appends to the existing list rather
			// than replacing it, so one key can hold several records in the order they arrived.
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
