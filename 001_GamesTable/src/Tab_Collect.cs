/*
 * Reads Collect.txt into Tab_Collect rows. Each row holds a scene id, a position given only by X
 * and Z plus a radius, the collect type, level and cost, two product ids and two description
 * strings. LoadTable passes SerializableTable to TableManager.ReaderPList, which calls it once per
 * row, and each row must have exactly 13 columns. Numeric columns are converted with
 * ConvertToInt32 or ConvertToSingle and text columns are stored as read. The object is then
 * appended to the caller's dictionary list under its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of Collect.txt: one collect point: where it is and what it gives.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_Collect
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_SCENEID = 2,
			ID_POSX = 3,
			ID_POSZ = 4,
			ID_RADIUS = 5,
			ID_COLLECTTYPE = 6,
			ID_LEVEL = 7,
			ID_COSTTIMES = 8,
			ID_PRODUCTID_1 = 9,
			ID_PRODUCTID_2 = 10,
			ID_SCENEDESC = 11,
			ID_BOTTOMDESC = 12,
			/// <summary>
			/// 13 is column 0, the skipped column 1 and eleven fields in columns 2 to 12; the two
			/// product ids take columns 9 and 10.
			/// </summary>
			MAX_RECORD = 13,
		}

		const string TAB_FILE_DATA = @"Table/Collect.txt";

		int m_Id;
		int m_SceneID;
		float m_PosX;
		/// <summary>
		/// Only X and Z are stored; no height column is read.
		/// </summary>
		float m_PosZ;
		float m_Radius;
		int m_CollectType;
		int m_Level;
		int m_CostTimes;
		const int cst_ProductIdCount = 2;
		int[] m_ProductId = new int[cst_ProductIdCount];
		string m_SceneDesc;
		string m_BottomDesc;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int SceneID
		{
			get { return m_SceneID; }
		}

		public float PosX
		{
			get { return m_PosX; }
		}

		public float PosZ
		{
			get { return m_PosZ; }
		}

		public float Radius
		{
			get { return m_Radius; }
		}

		public int CollectType
		{
			get { return m_CollectType; }
		}

		public int Level
		{
			get { return m_Level; }
		}

		public int CostTimes
		{
			get { return m_CostTimes; }
		}

		public int getProductIdCount()
		{
			return cst_ProductIdCount;
		}

		public int GetProductIdbyIndex(int idx)
		{
			if (0 <= idx && idx < cst_ProductIdCount)
			{
				return m_ProductId[idx];
			}
			return -1;
		}

		public string SceneDesc
		{
			get { return m_SceneDesc; }
		}

		public string BottomDesc
		{
			get { return m_BottomDesc; }
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				// A false result from the reader is thrown, so the method only returns true.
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
			Tab_Collect _Instance = new Tab_Collect();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_SceneID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCENEID]);
			// Position and radius use ConvertToSingle, and the other numeric columns use
			// ConvertToInt32.
			_Instance.m_PosX = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_POSX]);
			_Instance.m_PosZ = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_POSZ]);
			_Instance.m_Radius = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_RADIUS]);
			_Instance.m_CollectType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLLECTTYPE]);
			_Instance.m_Level = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL]);
			_Instance.m_CostTimes = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COSTTIMES]);
			_Instance.m_ProductId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRODUCTID_1]);
			_Instance.m_ProductId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRODUCTID_2]);
			// Both description columns are stored as raw, unconverted text.
			_Instance.m_SceneDesc = valuesList[(int)_ID.ID_SCENEDESC];
			_Instance.m_BottomDesc = valuesList[(int)_ID.ID_BOTTOMDESC];
			List<object> rows;
			// A duplicate key adds to the existing list instead of replacing it.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
