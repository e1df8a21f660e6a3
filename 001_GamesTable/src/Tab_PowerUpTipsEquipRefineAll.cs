/*
 * Holds one row of the PowerUpTips_EquipRefineAll text table as a read-only record. The record has
 * level and VIP ranges, a combat value range, a target combat value, a description string and five
 * equipment IDs. LoadTable gives the static SerializableTable method to TableManager.ReaderPList
 * as the row callback. Each call of that method checks the field count, converts the fields into a
 * new instance and appends it to the list kept under the row's key in the shared dictionary. An
 * instance made with the public constructor instead keeps every int at 0 and the description null.
 */
using System.Collections.Generic;

// PowerUpTips_EquipRefineAll表的结构类
namespace Games.Table
{
	/// <summary>
	/// Values are written only inside SerializableTable and exposed through getters, so callers
	/// cannot change a loaded row.
	/// </summary>
	[System.Serializable]
	public class Tab_PowerUpTipsEquipRefineAll
	{
		/// <summary>
		/// ID
		/// </summary>
		private int m_Id;

		/// <summary>
		/// Level最大值
		/// </summary>
		private int m_MaxLevel;

		/// <summary>
		/// Vip最大值
		/// </summary>
		private int m_MaxVip;

		/// <summary>
		/// Level最小值
		/// </summary>
		private int m_MinLevel;

		/// <summary>
		/// Vip最小值
		/// </summary>
		private int m_MinVip;

		/// <summary>
		/// 预期战力
		/// </summary>
		private int m_TargetCombatValue;

		/// <summary>
		/// 提示_Desc
		/// </summary>
		private string m_TargetDec;

		/// <summary>
		/// 甲：战力最大值
		/// </summary>
		private int m_TypeCombatValueMax;

		/// <summary>
		/// 甲：战力最小值
		/// </summary>
		private int m_TypeCombatValueMin;

		/// <summary>
		/// 甲：装备ID
		/// </summary>
		private int[] m_TypeEquipId = new int[5];

		/// <summary>
		/// Relative path of the data file; GetInstanceFile returns it both for reading and for
		/// error messages.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/PowerUpTips_EquipRefineAll.txt";

		/// <summary>
		/// Maps each field to its column position. Column 1 has no entry and is never read, yet
		/// MAX_RECORD still counts it, so a row needs 15 fields even though 14 values are stored.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_TARGETDEC = 2,
			ID_MINLEVEL = 3,
			ID_MAXLEVEL = 4,
			ID_MINVIP = 5,
			ID_MAXVIP = 6,
			ID_TYPE_COMBATVALUE_MIN = 7,
			ID_TYPE_COMBATVALUE_MAX = 8,
			ID_TARGETCOMBATVALUE = 9,
			ID_TYPE_EQUIPID_1 = 10,
			ID_TYPE_EQUIPID_2 = 11,
			ID_TYPE_EQUIPID_3 = 12,
			ID_TYPE_EQUIPID_4 = 13,
			ID_TYPE_EQUIPID_5 = 14,

			/// <summary>
			/// Expected field count per row. Adding a column to the data file means adding an entry
			/// above and raising this value, or every row is rejected.
			/// </summary>
			MAX_RECORD = 15,
		}

		public Tab_PowerUpTipsEquipRefineAll()
		{
		}
		public static string GetInstanceFile(){
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get{
				return m_Id;
			}
		}

		public int MaxLevel
		{
			get{
				return m_MaxLevel;
			}
		}

		public int MaxVip
		{
			get{
				return m_MaxVip;
			}
		}

		public int MinLevel
		{
			get{
				return m_MinLevel;
			}
		}

		public int MinVip
		{
			get{
				return m_MinVip;
			}
		}

		public int TargetCombatValue
		{
			get{
				return m_TargetCombatValue;
			}
		}

		public string TargetDec
		{
			get{
				return m_TargetDec;
			}
		}

		public int TypeCombatValueMax
		{
			get{
				return m_TypeCombatValueMax;
			}
		}

		public int TypeCombatValueMin
		{
			get{
				return m_TypeCombatValueMin;
			}
		}

		/// <summary>
		/// The literal 5 matches the array size, the bounds check below and the five
		/// ID_TYPE_EQUIPID columns; all four must change together.
		/// </summary>
		public int getTypeEquipIdCount() {
			return 5;
		}
		/// <summary>
		/// Zero-based lookup. Any index outside 0..4 returns -1 without touching the array; for
		/// example, idx 5 gives -1.
		/// </summary>
		public int GetTypeEquipIdbyIndex(int idx) {
			if ( idx >= 0 && idx < 5 )
				return m_TypeEquipId[idx];
			else
				return -1;
		}

		/// <summary>
		/// 加载表格
		/// </summary>
		/// <param name="_tab">反序表容器</param>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// ReaderPList receives the file path, a SerializableTable delegate wrapping the method
			// below and the target dictionary. A false result is turned into an exception, so this
			// method either returns true or throws.
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab)) {
					throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile ());
			}
			return true;
		}

		/// <summary>
		/// Row callback: valuesList is one row's fields as strings, and skey is the key under which
		/// the built record is filed in _hash.
		/// </summary>
		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// A length mismatch throws before any field is parsed, so no partial record is stored;
			// for example, a 14-field row is reported against MAX_RECORD 15.
			if ( valuesList.Length != (int)_ID.MAX_RECORD)
					throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

			Tab_PowerUpTipsEquipRefineAll dataElement = new Tab_PowerUpTipsEquipRefineAll();

			dataElement.m_Id = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ID]);
			dataElement.m_MaxLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXLEVEL]);
			dataElement.m_MaxVip = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXVIP]);
			dataElement.m_MinLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINLEVEL]);
			dataElement.m_MinVip = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINVIP]);
			dataElement.m_TargetCombatValue = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TARGETCOMBATVALUE]);
			// The description is kept as the raw field text, with no conversion.
			dataElement.m_TargetDec = valuesList[ (int)_ID.ID_TARGETDEC];
			dataElement.m_TypeCombatValueMax = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TYPE_COMBATVALUE_MAX]);
			dataElement.m_TypeCombatValueMin = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TYPE_COMBATVALUE_MIN]);
			// Equipment slots are filled in column order: slot 0 comes from column 10 and slot 4
			// from column 14.
			dataElement.m_TypeEquipId[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TYPE_EQUIPID_1]);
			dataElement.m_TypeEquipId[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TYPE_EQUIPID_2]);
			dataElement.m_TypeEquipId[2] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TYPE_EQUIPID_3]);
			dataElement.m_TypeEquipId[3] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TYPE_EQUIPID_4]);
			dataElement.m_TypeEquipId[4] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TYPE_EQUIPID_5]);

			// Rows that share a key collect in one list in the order they arrive; the first row
			// for a key creates that list.
			if (_hash.ContainsKey (skey)) {
				List<object> array = _hash[skey];
				array.Add (dataElement);
			} else {
				List<object> array = new List<object>();
				array.Add (dataElement);
				_hash.Add(skey, array);
			}
		}
		//!PowerUpTips_EquipRefineAll表
}//namespace Games.Table;
}
