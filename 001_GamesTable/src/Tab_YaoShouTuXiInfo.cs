/*
 * Turns rows of its table file into Tab_YaoShouTuXiInfo records. Each record holds a scene class,
 * a copy-scene class id, an entry NPC data id and four monster group ids. LoadTable hands the path
 * and SerializableTable to TableManager.ReaderPList and throws if that call reports failure.
 * SerializableTable requires exactly 9 fields per row, converts each used column to int, and
 * appends the record to the list under its key.
 */
namespace Games.Table
{

	[System.Serializable]
	public class Tab_YaoShouTuXiInfo
	{
		private const string TAB_FILE_DATA = "Table/YaoShouTuXiInfo.txt";

		/// <summary>
		/// Column 1 has no entry and is never read; the used columns are 0 and 2 through 8.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_SCENECLASS = 2,
			ID_COPYSCENE_SCENECLASSID = 3,
			ID_ENTRYNPCDATAID = 4,
			ID_MONSTERGROUP_QINGYUN = 5,
			ID_MONSTERGROUP_TIANYIN = 6,
			ID_MONSTERGROUP_GUIWANG = 7,
			ID_MONSTERGROUP_HEHUAN = 8,
			MAX_RECORD = 9
		};

		int m_CopySceneSceneClassId;
		int m_EntryNpcDataId;
		int m_Id;
		int m_MonsterGroupGuiWang;
		int m_MonsterGroupHeHuan;
		int m_MonsterGroupQingYun;
		int m_MonsterGroupTianYin;
		int m_SceneClass;

		public int CopySceneSceneClassId { get { return m_CopySceneSceneClassId; } }
		public int EntryNpcDataId { get { return m_EntryNpcDataId; } }
		public int Id { get { return m_Id; } }
		public int MonsterGroupGuiWang { get { return m_MonsterGroupGuiWang; } }
		public int MonsterGroupHeHuan { get { return m_MonsterGroupHeHuan; } }
		public int MonsterGroupQingYun { get { return m_MonsterGroupQingYun; } }
		public int MonsterGroupTianYin { get { return m_MonsterGroupTianYin; } }
		public int SceneClass { get { return m_SceneClass; } }

		public static string GetInstanceFile() { return TAB_FILE_DATA; }

		public static bool LoadTable( System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object> > _tab )
		{
			// Failure surfaces as a TableException, so the method either returns true or throws.
			if( !TableManager.ReaderPList( GetInstanceFile(), SerializableTable, _tab ) )
			{
					throw TableException.ErrorReader( "Load File{0} Fail!!!", GetInstanceFile() );
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object> > _hash)
		{
			// A row of any length other than 9 throws, naming the file and both counts.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			}
			Tab_YaoShouTuXiInfo instance = new Tab_YaoShouTuXiInfo();
			// Assignments follow name order, not column order; each one picks its column through
			// _ID.
			instance.m_CopySceneSceneClassId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_COPYSCENE_SCENECLASSID] );
			instance.m_EntryNpcDataId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ENTRYNPCDATAID] );
			instance.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
			instance.m_MonsterGroupGuiWang = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MONSTERGROUP_GUIWANG] );
			instance.m_MonsterGroupHeHuan = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MONSTERGROUP_HEHUAN] );
			instance.m_MonsterGroupQingYun = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MONSTERGROUP_QINGYUN] );
			instance.m_MonsterGroupTianYin = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MONSTERGROUP_TIANYIN] );
			instance.m_SceneClass = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_SCENECLASS] );
			// Duplicate keys accumulate in one list in the order rows are passed in. The first row
			// for a key creates the list in the caller's dictionary.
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
