/*
 * Reads rows of a reward table into read-only records holding two integers plus four item entries,
 * each entry an ID and a count, and groups them by integer key in a dictionary the caller owns.
 * LoadTable passes the file path and SerializableTable to TableManager.ReaderPList together with
 * that dictionary. SerializableTable demands exactly 12 strings per row, converts them by _ID
 * position and appends the record under its key. Callers then walk the item entries with the count
 * and index accessors, which return -1 for indices outside 0 to 3.
 */
namespace Games.Table
{
	using System;
	using System.Collections.Generic;

	[Serializable]
	public class Tab_CopySceneBonus
	{
		private const string 			TAB_FILE_DATA = "Table/CopySceneBonus.txt";

		private Int32				m_Exp;
		private Int32				m_Id;
		/// <summary>
		/// The two arrays run in parallel: slot i of m_ItemID and slot i of m_ItemNum come from
		/// adjacent columns of the same row.
		/// </summary>
		private Int32[]				m_ItemID= new Int32[4];
		private Int32[]				m_ItemNum= new Int32[4];
		private Int32				m_Money;

		/// <summary>
		/// Item columns alternate ID then count, so entry i uses column 4 + 2i for its ID and 5 +
		/// 2i for its count; entry 2 reads columns 8 and 9. Column 1 is never read but is counted
		/// in MAX_RECORD = 12.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,

			ID_ID						= 0,
			ID_EXP						= 2,
			ID_MONEY						= 3,
			ID_ITEMID1						= 4,
			ID_ITEMNUM1						= 5,
			ID_ITEMID2						= 6,
			ID_ITEMNUM2						= 7,
			ID_ITEMID3						= 8,
			ID_ITEMNUM3						= 9,
			ID_ITEMID4						= 10,
			ID_ITEMNUM4						= 11,

			MAX_RECORD = 12,
		}

		#region Instance
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
		#endregion

		public Int32 Exp
		{
			get { return m_Exp; }
		}

		public Int32 Id
		{
			get { return m_Id; }
		}

		public Int32 getItemIDCount()
		{
			return 4;
		}

		/// <summary>
		/// Index 3 returns the ID from column 10; index 4 or any negative index returns -1, which
		/// looks the same as a stored -1.
		/// </summary>
		public Int32 GetItemIDbyIndex(Int32 idx)
		{
			if( idx >= 0 && idx < 4 )
			{
				return m_ItemID[idx];
			}
			return -1;
		}

		public Int32 getItemNumCount()
		{
			return 4;
		}

		/// <summary>
		/// Uses the same 0 to 3 range as GetItemIDbyIndex, so one index gives a matching ID and
		/// count.
		/// </summary>
		public Int32 GetItemNumbyIndex(Int32 idx)
		{
			if( idx >= 0 && idx < 4 )
			{
				return m_ItemNum[idx];
			}
			return -1;
		}

		public Int32 Money
		{
			get { return m_Money; }
		}

		/// <summary>
		/// Either returns true or throws; it never returns false.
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
			// A row with any count other than 12 throws here, so a partial record never reaches
			// _hash.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length );
			}

			Tab_CopySceneBonus itemTable = new Tab_CopySceneBonus();
			itemTable.m_Exp = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EXP]);
			itemTable.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// Array slot i comes from the i-th ID column; slot 0 from column 4, slot 3 from column
			// 10.
			itemTable.m_ItemID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID1]);
			itemTable.m_ItemID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID2]);
			itemTable.m_ItemID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID3]);
			itemTable.m_ItemID[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID4]);
			itemTable.m_ItemNum[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM1]);
			itemTable.m_ItemNum[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM2]);
			itemTable.m_ItemNum[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM3]);
			itemTable.m_ItemNum[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM4]);
			itemTable.m_Money = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MONEY]);

			// Rows with the same skey are all kept, appended in arrival order to one list instead
			// of overwriting each other.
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
