/*
 * Turns the rows of the MarriageCommonMission table file into read-only records, each holding nine
 * integer FP values paired with nine float PARAM values. LoadTable passes the path and
 * SerializableTable to TableManager.ReaderPList. SerializableTable checks the column count, parses
 * the integer columns with ConvertToInt32 and the float columns with ConvertToSingle, and appends
 * the record under the row's key. Both arrays are read by index through getters with a fixed count
 * of 9.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Games.Table
{

	[System.Serializable]
	public class Tab_MarriageCommonMission
	{
	    private const string TAB_FILE_DATA = "Table/MarriageCommonMission.txt";
	
		/// <summary>
		/// Column 1 is skipped. After it, FP and PARAM columns alternate, with FPn at 2n+1 and
		/// PARAMn at 2n+2; for example, FP4 is column 9 and PARAM4 is column 10. MAX_RECORD follows
		/// ID_ADDFP = 21, so a row needs 22 values.
		/// </summary>
		enum _ID
		{
		    INVLAID_INDEX = -1,
		
		    ID_ID = 0, // int
		    ID_MISSIONID = 2, // int
		    ID_FP1 = 3, // int
		    ID_PARAM1 = 4, // float
		    ID_FP2 = 5, // int
		    ID_PARAM2 = 6, // float
		    ID_FP3 = 7, // int
		    ID_PARAM3 = 8, // float
		    ID_FP4 = 9, // int
		    ID_PARAM4 = 10, // float
		    ID_FP5 = 11, // int
		    ID_PARAM5 = 12, // float
		    ID_FP6 = 13, // int
		    ID_PARAM6 = 14, // float
		    ID_FP7 = 15, // int
		    ID_PARAM7 = 16, // float
		    ID_FP8 = 17, // int
		    ID_PARAM8 = 18, // float
		    ID_FP9 = 19, // int
		    ID_PARAM9 = 20, // float
		    ID_ADDFP = 21, // int
		
		    MAX_RECORD,
		};
		
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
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
		    // A row with the wrong number of values is refused before any parsing, so no record is
		    // half-filled.
		    if (valuesList.Length != (int)_ID.MAX_RECORD)
		    {
		        throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		    }

			Tab_MarriageCommonMission rs = new Tab_MarriageCommonMission();
			// ADDFP is the last column (21), after all nine pairs.
			rs.m_ADDFP = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ADDFP]);
			// FPn goes to slot n-1, so FP1 (column 3) fills m_FP[0].
			rs.m_FP[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FP1]);
			rs.m_FP[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FP2]);
			rs.m_FP[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FP3]);
			rs.m_FP[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FP4]);
			rs.m_FP[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FP5]);
			rs.m_FP[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FP6]);
			rs.m_FP[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FP7]);
			rs.m_FP[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FP8]);
			rs.m_FP[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FP9]);
			rs.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			rs.m_MissionID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MISSIONID]);
			// The PARAM columns go through ConvertToSingle, not ConvertToInt32; PARAM1 (column 4)
			// fills m_PARAM[0].
			rs.m_PARAM[0] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_PARAM1]);
			rs.m_PARAM[1] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_PARAM2]);
			rs.m_PARAM[2] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_PARAM3]);
			rs.m_PARAM[3] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_PARAM4]);
			rs.m_PARAM[4] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_PARAM5]);
			rs.m_PARAM[5] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_PARAM6]);
			rs.m_PARAM[6] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_PARAM7]);
			rs.m_PARAM[7] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_PARAM8]);
			rs.m_PARAM[8] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_PARAM9]);
			// Rows sharing a key are appended to one list in read order.
			if (_hash.ContainsKey(skey))
			{
		        List<object> ls = _hash[skey];
		        ls.Add(rs);
			}
			else
			{
		        List<object> ls = new List<object>();
		        ls.Add(rs);
				_hash.Add(skey, ls);
			}
		}

		
		public int ADDFP { get { return m_ADDFP; } }
		public int getFPCount() { return 9; }
		/// <summary>
		/// An index outside 0 to 8 returns -1 instead of throwing.
		/// </summary>
		public int GetFPbyIndex(int idx)
		{
			if (idx >= 0 && idx < 9)
			{
				return m_FP[idx];
			}
			return -1;
		}
		public int Id { get { return m_Id; } }
		public int MissionID { get { return m_MissionID; } }
		public int getPARAMCount() { return 9; }
		/// <summary>
		/// Out of range, this getter returns 0.0f, unlike the -1 from GetFPbyIndex. A caller
		/// therefore cannot tell a bad index from a stored zero.
		/// </summary>
		public float GetPARAMbyIndex(int idx)
		{
			if (idx >= 0 && idx < 9)
			{
				return m_PARAM[idx];
			}
			return 0.0f;
		}
		int m_ADDFP;
		/// <summary>
		/// Both arrays have 9 slots, which must match getFPCount, getPARAMCount and the getter
		/// bounds.
		/// </summary>
		int[] m_FP = new int[9];
		int m_Id;
		int m_MissionID;
		float[] m_PARAM = new float[9];

	}
}
