/*
 * Loads Table/PsychicSlot.txt into read-only records of an id and an unlock level, one per
 * three-column row. LoadTable gives TableManager.ReaderPList the path and SerializableTable, which
 * builds each record and appends it to the list under the row key.
 */
namespace Games.Table
{
	[System.Serializable]
	public class Tab_PsychicSlot
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_UNLOCKLEVEL = 2,
			MAX_RECORD = 3
		}

		private const string TAB_FILE_DATA = "Table/PsychicSlot.txt";

		private int m_Id;

		private int m_UnlockLevel;

		public int Id
		{
			get
			{
				return m_Id;
			}
		}

		public int UnlockLevel
		{
			get
			{
				return m_UnlockLevel;
			}
		}

		public static string GetInstanceFile()
		{
			return "Table/PsychicSlot.txt";
		}

		public static bool LoadTable(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _tab)

		{
			if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _hash)

		{
			// Only rows of exactly 3 columns load. Column 1 is skipped, so Id is column 0 and
			// UnlockLevel is column 2.
			if (valuesList.Length != 3)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			var tmpTable = new Tab_PsychicSlot();
			tmpTable.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			tmpTable.m_UnlockLevel = TableManager.ConvertToInt32(valuesList[2]);
			// Rows with the same key accumulate in one list, in read order.
			if (_hash.ContainsKey(skey))
			{
				var val = _hash[skey];
				val.Add(tmpTable);
			}
			else
			{
				var val = new System.Collections.Generic.List<object>();
				val.Add(tmpTable);
				_hash.Add(skey, val);
			}
		}
	}
}
