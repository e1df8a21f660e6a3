/*
 * Loads rows of a text table into Tab_ZombieAttr records grouped by key. LoadTable passes the file
 * path and SerializableTable as the row callback to TableManager.ReaderPList, and throws if that
 * call returns false. SerializableTable checks each row's column count against _ID.MAX_RECORD,
 * converts the columns by position, and appends the record to the list for skey in the shared
 * dictionary. The record's values are exposed only through getters.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Games.Table
{
	[Serializable]
	public class Tab_ZombieAttr
	{
		private const string TAB_FILE_DATA = "Table/ZombieAttr.txt";
		private int m_CombatAttrIndex;
		private int m_CombatNum;
		private int m_Grade;
		private int m_Id;
		private int m_Level;
		private string m_Name;
		private int m_Prof;
		private int m_Sex;
		private int m_SkillstrategyIndex;
		private int m_Type;
		/// <summary>
		/// Six slots, matching getEnhanceIdCount and the columns ID_ENHANCEID1 to ID_ENHANCEID6.
		/// </summary>
		private int [] m_EnhanceId=new int[6];
		public Tab_ZombieAttr()
		{
		}
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
		
		
		public int CombatAttrIndex
		{
			get
			{
				return m_CombatAttrIndex;
			}
		}
		public int CombatNum
		{
			get
			{
				return m_CombatNum;
			}
		}
		public int getEnhanceIdCount()
		{
			return 6;
		}
		/// <summary>
		/// Out-of-range indexes return -1 instead of throwing; for example, idx 6 gives -1.
		/// </summary>
		public int GetEnhanceIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 6)
			{
				return m_EnhanceId[idx];	
			}
			
			return -1;
		}
		public int Grade
		{
			get
			{
				return m_Grade;
			}
		}
		public int Id
		{
			get
			{
				return m_Id;
			}
		}
		public int Level
		{
			get
			{
				return m_Level;
			}
		}
		public string Name
		{
			get
			{
				return m_Name;
			}
		}
		public int Prof
		{
			get
			{
				return m_Prof;
			}
		}
		public int Sex
		{
			get
			{
				return m_Sex;
			}
		}
		public int SkillstrategyIndex
		{
			get
			{
				return m_SkillstrategyIndex;
			}
		}
		public int Type
		{
			get
			{
				return m_Type;
			}
		}
		/// <summary>
		/// Column positions in a row. ID_NAME is 2 while ID_ID is 0, so column 1 is never read. The
		/// later members count up from there to ID_ENHANCEID6 = 16, which makes MAX_RECORD 17.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NAME = 2,
			ID_LEVEL,
			ID_PROF,
			ID_SEX,
			ID_SKILLSTRATEGYINDEX,
			ID_COMBATATTRINDEX,
			ID_COMBATNUM,
			ID_GRADE,
			ID_TYPE,
			ID_ENHANCEID1,
			ID_ENHANCEID2,
			ID_ENHANCEID3,
			ID_ENHANCEID4,
			ID_ENHANCEID5,
			ID_ENHANCEID6,
			MAX_RECORD,
		};
			
		
		
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}
		public static void SerializableTable(string [] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// The row must have exactly 17 columns; a row with 16 or 18 columns throws.
			if (valuesList.Length != (int)Tab_ZombieAttr._ID.MAX_RECORD)
			{
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_ZombieAttr._ID.MAX_RECORD, valuesList.Length);

			}
			Tab_ZombieAttr attr = new Tab_ZombieAttr();
			attr.m_CombatAttrIndex = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COMBATATTRINDEX]);
			attr.m_CombatNum = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COMBATNUM]);
			attr.m_EnhanceId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ENHANCEID1]);
			attr.m_EnhanceId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ENHANCEID2]);
			attr.m_EnhanceId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ENHANCEID3]);
			attr.m_EnhanceId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ENHANCEID4]);
			attr.m_EnhanceId[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ENHANCEID5]);
			attr.m_EnhanceId[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ENHANCEID6]);
			attr.m_Grade = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GRADE]);
			attr.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			attr.m_Level = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL]);
			// The name is kept as the raw string without conversion.
			attr.m_Name = valuesList[(int)_ID.ID_NAME];
			attr.m_Prof = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROF]);
			attr.m_Sex = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SEX]);
			attr.m_SkillstrategyIndex = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SKILLSTRATEGYINDEX]);
			attr.m_Type = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE]);
			// Repeated keys append to the existing list, so one skey can hold several records; the
			// first record for a key creates its list.
			if (_hash.ContainsKey(skey))
			{
				List<object> lst = (List<object>)_hash[skey];
				lst.Add(attr);
			}
			else
			{
				List<object> lst2 = new List<object>();
				lst2.Add(attr);
				_hash.Add(skey, lst2);
			}
		}
	}
}
