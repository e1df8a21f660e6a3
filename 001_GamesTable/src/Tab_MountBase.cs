/*
 * Loads MountBase.txt into Tab_MountBase objects, each holding a mount's display strings, model
 * id, two speeds and a few integer settings. LoadTable passes the file path and SerializableTable
 * to TableManager.ReaderPList. SerializableTable demands exactly 11 columns, parses the integer
 * columns with TableManager.ConvertToInt32 and copies the string columns as they are. It then adds
 * the object to the list under the row key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of MountBase.txt: one mount.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_MountBase
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			/// <summary>
			/// Column 1 is skipped, so named columns start at 2; adding a column means adding an
			/// enum entry, raising MAX_RECORD and reading the new column in SerializableTable.
			/// </summary>
			ID_NAME = 2,
			ID_ICON = 3,
			ID_ATLAS = 4,
			ID_MODELID = 5,
			ID_SPEED_1 = 6,
			ID_SPEED_2 = 7,
			ID_ISSHOWINUI = 8,
			ID_MEMBERCOUNT = 9,
			ID_MOUNTSOURCE = 10,
			MAX_RECORD = 11,
		}

		const string TAB_FILE_DATA = @"Table/MountBase.txt";

		int m_Id;
		string m_Name;
		string m_ICON;
		string m_Atlas;
		int m_ModelID;
		const int cst_SpeedCount = 2;
		/// <summary>
		/// Per-instance array of cst_SpeedCount slots; SerializableTable fills slot 0 from column 6
		/// and slot 1 from column 7.
		/// </summary>
		int[] m_Speed = new int[cst_SpeedCount];
		int m_IsShowInUI;
		int m_MemberCount;
		string m_MountSource;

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

		public string ICON
		{
			get { return m_ICON; }
		}

		public string Atlas
		{
			get { return m_Atlas; }
		}

		public int ModelID
		{
			get { return m_ModelID; }
		}

		public int getSpeedCount()
		{
			return cst_SpeedCount;
		}

		public int GetSpeedbyIndex(int idx)
		{
			if (0 <= idx && idx < cst_SpeedCount)
			{
				return m_Speed[idx];
			}
			// An index outside 0..1 returns -1, e.g. GetSpeedbyIndex(2) gives -1, which a caller
			// cannot tell apart from a stored speed of -1.
			return -1;
		}

		public int IsShowInUI
		{
			get { return m_IsShowInUI; }
		}

		public int MemberCount
		{
			get { return m_MemberCount; }
		}

		public string MountSource
		{
			get { return m_MountSource; }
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
			Tab_MountBase _Instance = new Tab_MountBase();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_Name = valuesList[(int)_ID.ID_NAME];
			_Instance.m_ICON = valuesList[(int)_ID.ID_ICON];
			_Instance.m_Atlas = valuesList[(int)_ID.ID_ATLAS];
			_Instance.m_ModelID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MODELID]);
			_Instance.m_Speed[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPEED_1]);
			_Instance.m_Speed[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPEED_2]);
			_Instance.m_IsShowInUI = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISSHOWINUI]);
			_Instance.m_MemberCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MEMBERCOUNT]);
			_Instance.m_MountSource = valuesList[(int)_ID.ID_MOUNTSOURCE];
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
