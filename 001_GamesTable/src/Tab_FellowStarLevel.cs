/*
 * Loads the fellow star level table. LoadTable passes this file's path and SerializableTable to
 * TableManager.ReaderPList and throws on failure. SerializableTable requires five values per row.
 * It reads the id, coin count and item count as integers from columns 0, 2 and 3, and the refix
 * rate as a float from column 4. Each object is appended to the dictionary list for its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of FellowStarLevel.txt: the cost and attribute refix of one fellow star level.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_FellowStarLevel
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NEEDCOINNUM = 2,
			ID_NEEDITEMNUM = 3,
			ID_REFIXRATE = 4,
			MAX_RECORD = 5,
		}

		const string TAB_FILE_DATA = @"Table/FellowStarLevel.txt";

		int m_Id;
		int m_NeedCoinNum;
		int m_NeedItemNum;
		/// <summary>
		/// The only float field; the others are integers.
		/// </summary>
		float m_RefixRate;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int NeedCoinNum
		{
			get { return m_NeedCoinNum; }
		}

		public int NeedItemNum
		{
			get { return m_NeedItemNum; }
		}

		public float RefixRate
		{
			get { return m_RefixRate; }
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
			// The length check guards index 4, the highest read, so a four-value row throws
			// instead of failing on the refix rate.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_FellowStarLevel _Instance = new Tab_FellowStarLevel();
			// For ["2","d","500","3","1.5"] the row becomes Id 2, NeedCoinNum 500, NeedItemNum 3,
			// RefixRate 1.5.
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_NeedCoinNum = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDCOINNUM]);
			_Instance.m_NeedItemNum = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDITEMNUM]);
			_Instance.m_RefixRate = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_REFIXRATE]);
			List<object> rows;
			// Repeated keys grow one list instead of replacing it.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
