/*
 * Reads ClientHitInfo.txt into Tab_ClientHitInfo rows of an int id and ten float hit times.
 * LoadTable passes SerializableTable to TableManager.ReaderPList, which calls it once per row. A
 * row must have exactly 12 columns; each time is converted with ConvertToSingle, and the object is
 * appended to the caller's dictionary list under its key. GetHitTimebyIndex is the only read path
 * to the times.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of ClientHitInfo.txt: the times of a skill's hits, in seconds from the cast.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_ClientHitInfo
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_HITTIME_1 = 2,
			ID_HITTIME_2 = 3,
			ID_HITTIME_3 = 4,
			ID_HITTIME_4 = 5,
			ID_HITTIME_5 = 6,
			ID_HITTIME_6 = 7,
			ID_HITTIME_7 = 8,
			ID_HITTIME_8 = 9,
			ID_HITTIME_9 = 10,
			ID_HITTIME_10 = 11,
			/// <summary>
			/// 12 is column 0, the skipped column 1 and ten times in columns 2 to 11.
			/// </summary>
			MAX_RECORD = 12,
		}

		const string TAB_FILE_DATA = @"Table/ClientHitInfo.txt";

		int m_Id;
		const int cst_HitTimeCount = 10;
		/// <summary>
		/// Float, unlike the int arrays of the other tables, so the times keep their fractional
		/// part.
		/// </summary>
		float[] m_HitTime = new float[cst_HitTimeCount];

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int getHitTimeCount()
		{
			return cst_HitTimeCount;
		}

		public float GetHitTimebyIndex(int idx)
		{
			if (0 <= idx && idx < cst_HitTimeCount)
			{
				return m_HitTime[idx];
			}
			// The int -1 is returned as -1f for any idx outside 0..9.
			return -1;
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
			Tab_ClientHitInfo _Instance = new Tab_ClientHitInfo();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// Hit time N comes from column N+1 into index N-1, so ID_HITTIME_10 is column 11 and
			// index 9.
			_Instance.m_HitTime[0] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITTIME_1]);
			_Instance.m_HitTime[1] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITTIME_2]);
			_Instance.m_HitTime[2] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITTIME_3]);
			_Instance.m_HitTime[3] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITTIME_4]);
			_Instance.m_HitTime[4] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITTIME_5]);
			_Instance.m_HitTime[5] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITTIME_6]);
			_Instance.m_HitTime[6] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITTIME_7]);
			_Instance.m_HitTime[7] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITTIME_8]);
			_Instance.m_HitTime[8] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITTIME_9]);
			_Instance.m_HitTime[9] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HITTIME_10]);
			List<object> rows;
			// A duplicate key appends another row rather than replacing the first.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
