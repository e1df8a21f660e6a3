/*
 * Holds one row of the SITrigger table: Id, scene, trigger type, repeat count, mutex ID and time,
 * a main-player flag, odds, and three integer and three string parameters. LoadTable gives the
 * file path and SerializableTable to TableManager.ReaderPList along with the caller's dictionary.
 * SerializableTable checks one row's width, converts its fields into a new instance and adds it to
 * the list kept under the row key. Values are fixed once built, since every field is private and
 * exposed only through getters or through index accessors bounded by _INDEX.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    /// <summary>
	/// 注意：类名的结尾是对应表的名字
	/// 例如：表名为ActionInfo ，类名为Tab_ActionInfo
	/// </summary>
	[Serializable]
	public class Tab_SITrigger
	{
		/// <summary>
		/// 对应二进制文件的路径
		/// </summary>
		const string TAB_FILE_DATA = "Table/SITrigger.txt";
		
		/// <summary>
		/// 编号
		/// </summary>
		public int Id
		{
			get
			{
				return m_Id;
			}			
		}
		
		/// <summary>
		/// 场景ID
		/// </summary>
		public int SceneId
		{
			get
			{
				return m_SceneId;
			}			
		}
		
		/// <summary>
		/// 业务类型，SIEventTriggerType
		/// </summary>
		public int TriggerType
		{
			get
			{
				return m_TriggerType;
			}			
		}
		
		/// <summary>
		/// 重复支持次数，如果为0，不开放使用
		/// </summary>
		public int CDSelf
		{
			get
			{
				return m_CDSelf;
			}			
		}
		
		/// <summary>
		/// 互斥ID，如果这个业务执行的时候，如果传入的action的具体业务的互斥ID和这里的互斥ID互斥，那么这个业务将得不到执行。严重CD中的事件也需要加入这里
		/// </summary>
		public int MutexId
		{
			get
			{
				return m_MutexId;
			}			
		}
		
		/// <summary>
		/// 互斥时间，单位：豪秒。如果为0，表示永久性
		/// </summary>
		public int MutexTime
		{
			get
			{
				return m_MutexTime;
			}			
		}
		
		/// <summary>
		/// 是否是发生在主角身上的事件
		/// </summary>
		public int IsMainPlayer
		{
			// Kept as an int, so callers read it as a number rather than a bool.
			get
			{
				return m_IsMainPlayer;
			}			
		}
		
		/// <summary>
		/// 发生概率，万分之。比如：2000 ==> 20% 
		/// </summary>
		public int Odds
		{
			get
			{
				return m_Odds;
			}			
		}
		
		/// <summary>
		/// 整型参数
		/// </summary>
		public int getIntParamCount()
		{
			return (int)_INDEX.INDEX_INTPARAM_MAX;
		}

		/// <summary>
		/// Valid indexes are 0, 1 and 2; anything else returns -1. A caller that loops below
		/// getIntParamCount() never reaches the fallback.
		/// </summary>
		public int GetIntParambyIndex(int idx)
		{
			if (idx < (int)_INDEX.INDEX_INTPARAM_MAX && idx >= (int)_INDEX.INDEX_INTPARAM_MIN)
			{
				return m_IntParam[idx];
			}else
			{
                return (int)_INDEX.INDEX_INVALID;
			}
			
		}
		
		/// <summary>
		/// 字符串参数
		/// </summary>
		public int getStringParamCount()
		{
			return (int)_INDEX.INDEX_STRINGPARAM_MAX;
		}

		/// <summary>
		/// Works like the integer accessor but returns string.Empty outside 0 to 2. The returned
		/// text is whatever the row held, unconverted.
		/// </summary>
		public string GetStringParambyIndex(int idx)
		{
			if (idx < (int)_INDEX.INDEX_STRINGPARAM_MAX && idx >= (int)_INDEX.INDEX_STRINGPARAM_MIN)
			{
				return m_StringParam[idx];
			}
			else
			{
				return string.Empty;
			}
			
		}
		
		
		
		
		/// <summary>
		/// 读取二进制文件的路径。
		/// </summary>
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		/// <summary>
		/// 读取表格数据
		/// </summary>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		/// <summary>
		/// 序列化表格数据
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// A row must have exactly 15 fields. For example, a 14-field row throws before
			// anything is built or added to _hash.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			Tab_SITrigger ItemTemp = new Tab_SITrigger();
			
			// Columns read: Id 0, SceneId 2, TriggerType 3, CDSelf 4, MutexId 5, MutexTime 6,
			// IsMainPlayer 7, Odds 8, int params 9 to 11 and string params 12 to 14. Column 1 is
			// never read.
			ItemTemp.m_CDSelf = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_CD_SELF]);
			ItemTemp.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID]);
			ItemTemp.m_IntParam[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_INTPARAM1]);
			ItemTemp.m_IntParam[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_INTPARAM2]);
			ItemTemp.m_IntParam[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_INTPARAM3]);
			ItemTemp.m_IsMainPlayer = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISMAINPLAYER]);
			ItemTemp.m_MutexId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MUTEXID]);
			ItemTemp.m_MutexTime = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MUTEXTIME]);
			ItemTemp.m_Odds = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ODDS]);
			ItemTemp.m_SceneId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_SCENEID]);
			ItemTemp.m_StringParam[0] = valuesList[(int)_ID.ID_STRINGPARAM1];
			ItemTemp.m_StringParam[1] = valuesList[(int)_ID.ID_STRINGPARAM2];
			ItemTemp.m_StringParam[2] = valuesList[(int)_ID.ID_STRINGPARAM3];
			ItemTemp.m_TriggerType = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_TRIGGERTYPE]);
		
			// Rows with the same key collect in one list, in the order they are passed in.
			if (_hash.ContainsKey(skey) == true)
			{
				List<object> pListTemp = (List<object>)_hash[skey];
				pListTemp.Add(ItemTemp);
			}
			else
			{
				List<object> pListTemp = new List<object>();
				pListTemp.Add(ItemTemp);
				_hash.Add(skey, pListTemp);
			}
		}

		/// <summary>
		/// These maxima bound both accessors and must match the length-3 arrays below.
		/// </summary>
		enum _INDEX
		{
			INDEX_INVALID = -1,
			INDEX_INTPARAM_MIN = 0,
			INDEX_INTPARAM_MAX = 3,
			INDEX_STRINGPARAM_MIN = 0,
			INDEX_STRINGPARAM_MAX = 3,
		};
		
		/// <summary>
		/// 编号Id下标
		/// </summary>
		enum _ID
		{
			/// <summary>
			/// Only ID_SCENEID has an explicit value, and each later member counts up from 2.
			/// Inserting a member therefore shifts every column after it, and MAX_RECORD with them.
			/// </summary>
			INVLAID_INDEX = -1,
			ID_ID , //编号
			ID_SCENEID = 2, //场景ID
			ID_TRIGGERTYPE , //业务类型，SIEventTriggerType
			ID_CD_SELF , //重复支持次数，如果为0，不开放使用
			ID_MUTEXID , //互斥ID，如果这个业务执行的时候，如果传入的action的具体业务的互斥ID和这里的互斥ID互斥，那么这个业务将得不到执行。严重CD中的事件也需要加入这里
			ID_MUTEXTIME , //互斥时间，单位：豪秒。如果为0，表示永久性
			ID_ISMAINPLAYER , //是否是发生在主角身上的事件
			ID_ODDS , //发生概率，万分之。比如：2000 ==> 20% 
			ID_INTPARAM1 , //整型参数
			ID_INTPARAM2 , //整型参数
			ID_INTPARAM3 , //整型参数
			ID_STRINGPARAM1 , //字符串参数
			ID_STRINGPARAM2 , //字符串参数
			ID_STRINGPARAM3 , //字符串参数
			MAX_RECORD,
		};
		
		int m_Id;
		int m_SceneId;
		int m_TriggerType;
		int m_CDSelf;
		int m_MutexId;
		int m_MutexTime;
		int m_IsMainPlayer;
		int m_Odds;
		int[] m_IntParam = new int[3];
		string[] m_StringParam = new string[3];
	}
}
