/*
 * Turns rows of the world boss NPC table file into Tab_WorldBossNpc records, using the same load
 * path as the other table classes. LoadTable hands the file path and SerializableTable to
 * TableManager.ReaderPList. SerializableTable checks that a row has 28 fields, converts columns by
 * their _ID positions and appends the record under its key. Ten positions are kept as parallel X
 * and Z arrays and read by index.
 */
namespace Games.Table
{

	[System.Serializable]
	public class Tab_WorldBossNpc
	{
		private const string TAB_FILE_DATA = "Table/WorldBossNpc.txt";

		/// <summary>
		/// Position 1 has no member and is never read. X and Z columns alternate from 4 to 23,
		/// giving ten pairs in all.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_SCENECLASSID = 2,
			ID_COUNT = 3,
			ID_POSX1 = 4,
			ID_POSZ1 = 5,
			ID_POSX2 = 6,
			ID_POSZ2 = 7,
			ID_POSX3 = 8,
			ID_POSZ3 = 9,
			ID_POSX4 = 10,
			ID_POSZ4 = 11,
			ID_POSX5 = 12,
			ID_POSZ5 = 13,
			ID_POSX6 = 14,
			ID_POSZ6 = 15,
			ID_POSX7 = 16,
			ID_POSZ7 = 17,
			ID_POSX8 = 18,
			ID_POSZ8 = 19,
			ID_POSX9 = 20,
			ID_POSZ9 = 21,
			ID_POSX10 = 22,
			ID_POSZ10 = 23,
			ID_DATAID = 24,
			ID_LEVEL = 25,
			ID_DIR = 26,
			ID_RULEID = 27,
			MAX_RECORD = 28
		};

		int m_Count;
		int m_DataId;
		float m_Dir;
		int m_Id;
		int m_Level;

		/// <summary>
		/// Slot k of m_PosX and slot k of m_PosZ together form the k-th position. The length 10 is
		/// written out here and repeated in the count and by-index methods, so all of them must
		/// change together.
		/// </summary>
		float[] m_PosX = new float[10];

		float[] m_PosZ = new float[10];
		int m_RuleID;
		int m_SceneClassId;

		public int Count { get { return m_Count; } }
		public int DataId { get { return m_DataId; } }
		public float Dir { get { return m_Dir; } }
		public int Id { get { return m_Id; } }
		public int Level { get { return m_Level; } }
		public int getPosXCount() { return 10; }
		/// <summary>
		/// Valid idx is 0 to 9; anything else returns 0f. Since 0f is also a possible coordinate,
		/// check idx against getPosXCount() first; GetPosZbyIndex behaves the same way.
		/// </summary>
		public float GetPosXbyIndex(int idx)
		{ 
			if ((idx < 0)
			|| (idx >= 10))
				return 0f;
			return m_PosX[idx];
		}
		public int getPosZCount() { return 10; }
		public float GetPosZbyIndex(int idx)
		{ 
			if ((idx < 0)
			|| (idx >= 10))
				return 0f;
			return m_PosZ[idx];
		}
		public int RuleID { get { return m_RuleID; } }
		public int SceneClassId { get { return m_SceneClassId; } }

		public static string GetInstanceFile() { return TAB_FILE_DATA; }

		public static bool LoadTable( System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object> > _tab )
		{
			if( !TableManager.ReaderPList( GetInstanceFile(), SerializableTable, _tab ) )
			{
					throw TableException.ErrorReader( "Load File{0} Fail!!!", GetInstanceFile() );
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object> > _hash)
		{
			// Throws for any row whose field count is not exactly 28, before any column is read.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			}
			Tab_WorldBossNpc instance = new Tab_WorldBossNpc();
			instance.m_Count = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_COUNT] );
			instance.m_DataId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_DATAID] );
			// Dir and the positions are floats read with ConvertToSingle; every other value is an
			// int.
			instance.m_Dir = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_DIR] );
			instance.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
			instance.m_Level = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEL] );
			// Slot k reads column 4 + 2k for X, so slot 9 reads column 22.
			instance.m_PosX[0] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSX1] );
			instance.m_PosX[1] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSX2] );
			instance.m_PosX[2] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSX3] );
			instance.m_PosX[3] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSX4] );
			instance.m_PosX[4] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSX5] );
			instance.m_PosX[5] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSX6] );
			instance.m_PosX[6] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSX7] );
			instance.m_PosX[7] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSX8] );
			instance.m_PosX[8] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSX9] );
			instance.m_PosX[9] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSX10] );
			// Slot k reads column 5 + 2k for Z, so slot 9 reads column 23, the partner of X's
			// column 22.
			instance.m_PosZ[0] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSZ1] );
			instance.m_PosZ[1] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSZ2] );
			instance.m_PosZ[2] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSZ3] );
			instance.m_PosZ[3] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSZ4] );
			instance.m_PosZ[4] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSZ5] );
			instance.m_PosZ[5] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSZ6] );
			instance.m_PosZ[6] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSZ7] );
			instance.m_PosZ[7] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSZ8] );
			instance.m_PosZ[8] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSZ9] );
			instance.m_PosZ[9] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_POSZ10] );
			instance.m_RuleID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_RULEID] );
			instance.m_SceneClassId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_SCENECLASSID] );
			// Rows with the same key are appended to one list in arrival order rather than
			// rejected. The first row for a key creates that list.
			if(_hash.ContainsKey(skey))
			{
				System.Collections.Generic.List<object> list = _hash[skey];
				list.Add(instance);
			} 
			else
			{
				System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
				list.Add(instance);
				_hash.Add(skey,list);
			}
		}
	}

}
