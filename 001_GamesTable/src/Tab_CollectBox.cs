/*
 * Reads CollectBox.txt into Tab_CollectBox rows holding a mission id, a progress message and a
 * radius. LoadTable passes SerializableTable to TableManager.ReaderPList, which calls it once per
 * row, and each row is appended to the caller's dictionary list under its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of CollectBox.txt: a mission collect box.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_CollectBox
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_MISSONID = 2,
			ID_PROGRESSMSG = 3,
			ID_RADIUS = 4,
			/// <summary>
			/// A row has 5 columns: the id, the skipped column 1, the mission id, the message and
			/// the radius.
			/// </summary>
			MAX_RECORD = 5,
		}

		const string TAB_FILE_DATA = @"Table/CollectBox.txt";

		int m_Id;
		int m_MissonId;
		string m_ProgressMsg;
		float m_Radius;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int MissonId
		{
			get { return m_MissonId; }
		}

		public string ProgressMsg
		{
			get { return m_ProgressMsg; }
		}

		public float Radius
		{
			get { return m_Radius; }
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
			// Any column count other than 5 throws before a field is read.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_CollectBox _Instance = new Tab_CollectBox();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_MissonId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MISSONID]);
			// The message is kept as raw text; the radius is the only float field.
			_Instance.m_ProgressMsg = valuesList[(int)_ID.ID_PROGRESSMSG];
			_Instance.m_Radius = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_RADIUS]);
			List<object> rows;
			// Rows with the same key build up in one list.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
