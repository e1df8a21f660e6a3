using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of CommonItem.txt: the common data of one item.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_CommonItem
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NAME = 2,
			ID_ICON = 3,
			ID_ATLAS = 4,
			ID_TIPS = 5,
			ID_CLASSID = 6,
			ID_QUALITY = 7,
			ID_COLOR = 8,
			ID_EXISTTIME = 9,
			ID_SELLMONEYTYPE = 10,
			ID_SELLPRICE = 11,
			ID_SUBCLASSID = 12,
			ID_LEVEL = 13,
			ID_PROFESSION = 14,
			ID_BINDTYPE = 15,
			ID_CANTHROW = 16,
			ID_CANSTORAGE = 17,
			ID_CANUSE = 18,
			ID_CANBATCHUSE = 19,
			ID_STALLID = 20,
			MAX_RECORD = 21,
		}

		const string TAB_FILE_DATA = @"Table/CommonItem.txt";

		int m_Id;
		string m_Name;
		string m_Icon;
		string m_Atlas;
		string m_Tips;
		int m_ClassID;
		int m_Quality;
		int m_Color;
		int m_ExistTime;
		int m_SellMoneyType;
		int m_SellPrice;
		int m_SubClassID;
		int m_Level;
		int m_Profession;
		int m_BindType;
		int m_CanThrow;
		int m_CanStorage;
		int m_CanUse;
		int m_CanBatchUse;
		int m_StallID;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public string Name
		{
			get { return m_Name; }
		}

		public string Icon
		{
			get { return m_Icon; }
		}

		public string Atlas
		{
			get { return m_Atlas; }
		}

		public string Tips
		{
			get { return m_Tips; }
		}

		public int ClassID
		{
			get { return m_ClassID; }
		}

		public int Quality
		{
			get { return m_Quality; }
		}

		public int Color
		{
			get { return m_Color; }
		}

		public int ExistTime
		{
			get { return m_ExistTime; }
		}

		public int SellMoneyType
		{
			get { return m_SellMoneyType; }
		}

		public int SellPrice
		{
			get { return m_SellPrice; }
		}

		/// <summary>The sub class inside ClassID (for equipment the EquipPackSlot it goes on).</summary>
		public int SubClassID
		{
			get { return m_SubClassID; }
		}

		/// <summary>The lowest player level that can use it.</summary>
		public int Level
		{
			get { return m_Level; }
		}

		/// <summary>The only profession that can use it, -1 any.</summary>
		public int Profession
		{
			get { return m_Profession; }
		}

		/// <summary>0 never bound, 1 bound when picked up, 2 bound when equipped.</summary>
		public int BindType
		{
			get { return m_BindType; }
		}

		/// <summary>1 when it can be thrown away.</summary>
		public int CanThrow
		{
			get { return m_CanThrow; }
		}

		/// <summary>1 when it can go into the storage.</summary>
		public int CanStorage
		{
			get { return m_CanStorage; }
		}

		/// <summary>1 when it can be used from the backpack.</summary>
		public int CanUse
		{
			get { return m_CanUse; }
		}

		/// <summary>1 when a whole stack can be used at once.</summary>
		public int CanBatchUse
		{
			get { return m_CanBatchUse; }
		}

		/// <summary>Its stall filter id, -1 when it cannot be sold at a stall.</summary>
		public int StallID
		{
			get { return m_StallID; }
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
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_CommonItem _Instance = new Tab_CommonItem();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_Name = valuesList[(int)_ID.ID_NAME];
			_Instance.m_Icon = valuesList[(int)_ID.ID_ICON];
			_Instance.m_Atlas = valuesList[(int)_ID.ID_ATLAS];
			_Instance.m_Tips = valuesList[(int)_ID.ID_TIPS];
			_Instance.m_ClassID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSID]);
			_Instance.m_Quality = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_QUALITY]);
			_Instance.m_Color = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLOR]);
			_Instance.m_ExistTime = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EXISTTIME]);
			_Instance.m_SellMoneyType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SELLMONEYTYPE]);
			_Instance.m_SellPrice = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SELLPRICE]);
			_Instance.m_SubClassID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SUBCLASSID]);
			_Instance.m_Level = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL]);
			_Instance.m_Profession = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROFESSION]);
			_Instance.m_BindType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BINDTYPE]);
			_Instance.m_CanThrow = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CANTHROW]);
			_Instance.m_CanStorage = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CANSTORAGE]);
			_Instance.m_CanUse = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CANUSE]);
			_Instance.m_CanBatchUse = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CANBATCHUSE]);
			_Instance.m_StallID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STALLID]);
			List<object> rows;
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
