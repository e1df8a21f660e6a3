/*
 * Turns rows of a skill level-up table file into Tab_SkillLevelUp records, grouped by key in a
 * caller-supplied dictionary. LoadTable passes the path and SerializableTable to
 * TableManager.ReaderPList. SerializableTable checks the row width, parses thirteen integer
 * columns and appends the record under the given key. The record has no arrays; every field is a
 * plain integer behind a get-only property.
 */
namespace Games.Table
{
	using System;
	using System.Collections.Generic;

	[Serializable()]
	public class Tab_SkillLevelUp
	{
		/// <summary>
		/// Column position of each field. Column 1 has no member and is never read. MAX_RECORD, 14,
		/// is the exact number of cells a row must have.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NEEDMINLEVEL = 2,
			ID_NEEDSKILLID = 3,
			ID_NEEDMINLAYER = 4,
			ID_MINNEEDFIRSTLAYERADDPOINT = 5,
			ID_MINNEEDSECONDLAYERADDPOINT = 6,
			ID_MINNEEDTHIRDLAYERADDPOINT = 7,
			ID_MINNEEDTOTADDADDPOINT = 8,
			ID_NEXTSKILLID = 9,
			ID_MUTEXID = 10,
			ID_MAXLEVBEFORESAMSARA = 11,
			ID_MAXLEVSAMSARA = 12,
			ID_ISRECOMMENDLEVUP = 13,
			MAX_RECORD = 14,
		}

		private const string TAB_FILE_DATA = "Table/SkillLevelUp.txt";

		private int m_Id;
		private int m_IsRecommendLevUp;
		private int m_MaxLevBeforeSamsara;
		private int m_MaxLevSamsara;
		private int m_MinNeedFirstLayerAddPoint;
		private int m_MinNeedSecondLayerAddPoint;
		private int m_MinNeedThirdLayerAddPoint;
		private int m_MinNeedTotaddAddPoint;
		private int m_MutexId;
		private int m_NeedMinLayer;
		private int m_NeedMinLevel;
		private int m_NeedSkillId;
		private int m_NextSkillId;

		public Tab_SkillLevelUp() { }

		public static string GetInstanceFile() { return TAB_FILE_DATA;	}

		public int Id { get { return m_Id; } }
		public int IsRecommendLevUp { get { return m_IsRecommendLevUp; } }
		public int MaxLevBeforeSamsara { get { return m_MaxLevBeforeSamsara; } }
		public int MaxLevSamsara { get { return m_MaxLevSamsara; } }
		public int MinNeedFirstLayerAddPoint { get { return m_MinNeedFirstLayerAddPoint; } }
		public int MinNeedSecondLayerAddPoint { get { return m_MinNeedSecondLayerAddPoint; } }
		public int MinNeedThirdLayerAddPoint { get { return m_MinNeedThirdLayerAddPoint; } }
		public int MinNeedTotaddAddPoint { get { return m_MinNeedTotaddAddPoint; } }
		public int MutexId { get { return m_MutexId; } }
		public int NeedMinLayer { get { return m_NeedMinLayer; } }
		public int NeedMinLevel { get { return m_NeedMinLevel; } }
		public int NeedSkillId { get { return m_NeedSkillId; } }
		public int NextSkillId { get { return m_NextSkillId; } }

		/// <summary>
		/// Throws a TableException naming the file when TableManager.ReaderPList reports failure,
		/// so the only value ever returned is true.
		/// </summary>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if ( false == TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab) )
				throw TableException.ErrorReader("Load File{0} Fail!!!",GetInstanceFile());
			return true;
		}

		/// <summary>
		/// Rejects any row that does not have exactly 14 cells before building anything. Every
		/// mapped cell goes through TableManager.ConvertToInt32. The record is stored under the
		/// caller's skey, which is not checked against the Id column.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			
			// The fields are assigned in name order; each reads a fixed column, so the order of
			// these lines is free.
			Tab_SkillLevelUp table = new Tab_SkillLevelUp();
			table.m_Id = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ID ]);
			table.m_IsRecommendLevUp = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISRECOMMENDLEVUP ]);
			table.m_MaxLevBeforeSamsara = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXLEVBEFORESAMSARA ]);
			table.m_MaxLevSamsara = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXLEVSAMSARA ]);
			table.m_MinNeedFirstLayerAddPoint = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINNEEDFIRSTLAYERADDPOINT ]);
			table.m_MinNeedSecondLayerAddPoint = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINNEEDSECONDLAYERADDPOINT ]);
			table.m_MinNeedThirdLayerAddPoint = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINNEEDTHIRDLAYERADDPOINT ]);
			table.m_MinNeedTotaddAddPoint = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINNEEDTOTADDADDPOINT ]);
			table.m_MutexId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MUTEXID ]);
			table.m_NeedMinLayer = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_NEEDMINLAYER ]);
			table.m_NeedMinLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_NEEDMINLEVEL ]);
			table.m_NeedSkillId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_NEEDSKILLID ]);
			table.m_NextSkillId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_NEXTSKILLID ]);
			
			// A repeated skey appends to the existing list rather than replacing it, so lookups by
			// key can return several records in arrival order.
			if (_hash.ContainsKey(skey))
			{
				List<object> _table0 = _hash[skey];
				_table0.Add(table);
			}
			else
			{
				List<object> _table1 = new List<object>();
				_table1.Add(table);
				_hash.Add(skey, _table1);
			}
		}
	}
}
