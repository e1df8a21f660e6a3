/*
 * Loads the fellow skill table. LoadTable passes this file's path and SerializableTable to
 * TableManager.ReaderPList and throws if it reports failure. SerializableTable demands exactly 22
 * values per row. It fills integer fields from columns 0 and 2 to 7, a float combat factor from
 * column 8, a five-slot priority array from columns 9 to 13, and eight float parameters from
 * columns 14 to 21. The object is then appended to the list kept under the row's key.
 * GetPrioritybyIndex is the only reader of the priority array and guards its bounds.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of FellowSkill.txt: one fellow skill level.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_FellowSkill
	{
		/// <summary>
		/// MAX_RECORD is 22, one past the last column, so adding a column means adding an entry
		/// here and raising MAX_RECORD.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_BASEID = 2,
			ID_LEVEL = 3,
			ID_TYPE = 4,
			ID_COLOR = 5,
			ID_ITEMID = 6,
			ID_ITEMNUM = 7,
			ID_COMBATFACTOR = 8,
			ID_PRIORITY_1 = 9,
			ID_PRIORITY_2 = 10,
			ID_PRIORITY_3 = 11,
			ID_PRIORITY_4 = 12,
			ID_PRIORITY_5 = 13,
			/// <summary>
			/// The eight parameter columns come in A/B pairs, four pairs at 14/15, 16/17, 18/19 and
			/// 20/21.
			/// </summary>
			ID_DOUZHIPARAMA = 14,
			ID_DOUZHIPARAMB = 15,
			ID_JIANTIPARAMA = 16,
			ID_JIANTIPARAMB = 17,
			ID_ZHONGXINPARAMA = 18,
			ID_ZHONGXINPARAMB = 19,
			ID_LINGDONGPARAMA = 20,
			ID_LINGDONGPARAMB = 21,
			MAX_RECORD = 22,
		}

		const string TAB_FILE_DATA = @"Table/FellowSkill.txt";

		int m_Id;
		int m_BaseId;
		int m_Level;
		int m_Type;
		int m_Color;
		int m_ItemId;
		int m_ItemNum;
		float m_CombatFactor;
		/// <summary>
		/// Fixes both the array size and the bound checked in GetPrioritybyIndex; it must stay
		/// equal to the five PRIORITY columns copied in SerializableTable.
		/// </summary>
		const int cst_PriorityCount = 5;
		/// <summary>
		/// Allocated by the field initializer for each new instance, so SerializableTable can write
		/// slots 0 to 4 directly.
		/// </summary>
		int[] m_Priority = new int[cst_PriorityCount];
		float m_DouzhiParamA;
		float m_DouzhiParamB;
		float m_JiantiParamA;
		float m_JiantiParamB;
		float m_ZhongxinParamA;
		float m_ZhongxinParamB;
		float m_LingdongParamA;
		float m_LingdongParamB;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int BaseId
		{
			get { return m_BaseId; }
		}

		public int Level
		{
			get { return m_Level; }
		}

		public int Type
		{
			get { return m_Type; }
		}

		public int Color
		{
			get { return m_Color; }
		}

		public int ItemId
		{
			get { return m_ItemId; }
		}

		public int ItemNum
		{
			get { return m_ItemNum; }
		}

		public float CombatFactor
		{
			get { return m_CombatFactor; }
		}

		/// <summary>
		/// Returns the fixed slot count, 5, whatever the row holds, so a loop from 0 to this value
		/// stays within GetPrioritybyIndex's valid range.
		/// </summary>
		public int getPriorityCount()
		{
			return cst_PriorityCount;
		}

		/// <summary>
		/// Returns the slot for 0 to 4 and -1 for anything else: index 0 gives the value from
		/// column 9, and index 5 or -1 gives -1. A stored -1 cannot be told apart from an
		/// out-of-range request.
		/// </summary>
		public int GetPrioritybyIndex(int idx)
		{
			if (0 <= idx && idx < cst_PriorityCount)
			{
				return m_Priority[idx];
			}
			return -1;
		}

		public float DouzhiParamA
		{
			get { return m_DouzhiParamA; }
		}

		public float DouzhiParamB
		{
			get { return m_DouzhiParamB; }
		}

		public float JiantiParamA
		{
			get { return m_JiantiParamA; }
		}

		public float JiantiParamB
		{
			get { return m_JiantiParamB; }
		}

		public float ZhongxinParamA
		{
			get { return m_ZhongxinParamA; }
		}

		public float ZhongxinParamB
		{
			get { return m_ZhongxinParamB; }
		}

		public float LingdongParamA
		{
			get { return m_LingdongParamA; }
		}

		public float LingdongParamB
		{
			get { return m_LingdongParamB; }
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
			// The width check comes first, so index 21, the highest read below, is always within
			// the array.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_FellowSkill _Instance = new Tab_FellowSkill();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_BaseId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BASEID]);
			_Instance.m_Level = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL]);
			_Instance.m_Type = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE]);
			_Instance.m_Color = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLOR]);
			_Instance.m_ItemId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID]);
			_Instance.m_ItemNum = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM]);
			// Column 8 is parsed as a float, unlike the integer columns before it.
			_Instance.m_CombatFactor = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_COMBATFACTOR]);
			// PRIORITY_1 to PRIORITY_5 map to slots 0 to 4 in order; a changed slot count needs
			// matching lines here.
			_Instance.m_Priority[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRIORITY_1]);
			_Instance.m_Priority[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRIORITY_2]);
			_Instance.m_Priority[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRIORITY_3]);
			_Instance.m_Priority[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRIORITY_4]);
			_Instance.m_Priority[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRIORITY_5]);
			// All eight parameter columns go through ConvertToSingle.
			_Instance.m_DouzhiParamA = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_DOUZHIPARAMA]);
			_Instance.m_DouzhiParamB = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_DOUZHIPARAMB]);
			_Instance.m_JiantiParamA = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_JIANTIPARAMA]);
			_Instance.m_JiantiParamB = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_JIANTIPARAMB]);
			_Instance.m_ZhongxinParamA = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ZHONGXINPARAMA]);
			_Instance.m_ZhongxinParamB = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ZHONGXINPARAMB]);
			_Instance.m_LingdongParamA = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_LINGDONGPARAMA]);
			_Instance.m_LingdongParamB = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_LINGDONGPARAMB]);
			List<object> rows;
			// Rows with the same key collect in one list in the order read.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
