/*
 * Holds one row of the PowerUpTips_EquipSet text table: an ID plus eleven equipment IDs. LoadTable
 * passes SerializableTable to TableManager.ReaderPList as the per-row callback. Each call checks
 * that the row has exactly 13 fields, parses them as ints into a new instance and appends it to
 * the list kept under the row's key.
 */
using System.Collections.Generic;

// PowerUpTips_EquipSet表的结构类
namespace Games.Table
{
	[System.Serializable]
	public class Tab_PowerUpTipsEquipSet
	{
		/// <summary>
		/// ID
		/// </summary>
		private int m_Id;

		/// <summary>
		/// 装备ID
		/// </summary>
		private int[] m_EquipId = new int[11];

		/// <summary>
		/// Path used both for reading and in load error messages.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/PowerUpTips_EquipSet.txt";

		/// <summary>
		/// Column 1 is skipped, so the eleven equipment IDs sit in columns 2 to 12. MAX_RECORD is
		/// 13 even though only 12 values are stored.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_EQUIPID_1 = 2,
			ID_EQUIPID_2 = 3,
			ID_EQUIPID_3 = 4,
			ID_EQUIPID_4 = 5,
			ID_EQUIPID_5 = 6,
			ID_EQUIPID_6 = 7,
			ID_EQUIPID_7 = 8,
			ID_EQUIPID_8 = 9,
			ID_EQUIPID_9 = 10,
			ID_EQUIPID_10 = 11,
			ID_EQUIPID_11 = 12,

			MAX_RECORD = 13,
		}

		public Tab_PowerUpTipsEquipSet()
		{
		}
		public static string GetInstanceFile(){
			return TAB_FILE_DATA;
		}

		/// <summary>
		/// Must stay equal to the array length, the bound in GetEquipIdbyIndex and the number of
		/// ID_EQUIPID columns.
		/// </summary>
		public int getEquipIdCount() {
			return 11;
		}
		/// <summary>
		/// Zero-based lookup; an index below 0 or above 10 returns -1 instead of throwing.
		/// </summary>
		public int GetEquipIdbyIndex(int idx) {
			if ( idx >= 0 && idx < 11 )
				return m_EquipId[idx];
			else
				return -1;
		}

		public int Id
		{
			get{
				return m_Id;
			}
		}

		/// <summary>
		/// 加载表格
		/// </summary>
		/// <param name="_tab">反序表容器</param>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// Returns true on success; a failed read becomes an exception rather than a false
			// result.
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab)) {
					throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile ());
			}
			return true;
		}

		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// Any row whose field count is not 13 aborts the whole load with an exception.
			if ( valuesList.Length != (int)_ID.MAX_RECORD)
					throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

			Tab_PowerUpTipsEquipSet dataElement = new Tab_PowerUpTipsEquipSet();

			// Slot n is read from column n+2; for example, slot 0 comes from column 2 and slot 10
			// from column 12.
			dataElement.m_EquipId[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_1]);
			dataElement.m_EquipId[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_2]);
			dataElement.m_EquipId[2] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_3]);
			dataElement.m_EquipId[3] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_4]);
			dataElement.m_EquipId[4] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_5]);
			dataElement.m_EquipId[5] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_6]);
			dataElement.m_EquipId[6] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_7]);
			dataElement.m_EquipId[7] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_8]);
			dataElement.m_EquipId[8] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_9]);
			dataElement.m_EquipId[9] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_10]);
			dataElement.m_EquipId[10] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EQUIPID_11]);
			dataElement.m_Id = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ID]);

			// Rows with the same key are appended to a single list in arrival order.
			if (_hash.ContainsKey (skey)) {
				List<object> array = _hash[skey];
				array.Add (dataElement);
			} else {
				List<object> array = new List<object>();
				array.Add (dataElement);
				_hash.Add(skey, array);
			}
		}
		//!PowerUpTips_EquipSet表
}//namespace Games.Table;
}
