/*
 * Holds one row of the SIResult table: an Id, a bound scene, begin and stop trigger IDs, an action
 * type, and three integer and three string parameters kept in fixed arrays. LoadTable hands the
 * file path and SerializableTable to TableManager.ReaderPList along with the caller's dictionary.
 * SerializableTable validates one row, builds an instance and appends it to the list stored under
 * its key. The parameter arrays are read through index accessors whose bounds come from _INDEX, so
 * the array sizes and the _INDEX maxima must stay equal.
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
	public class Tab_SIResult
	{
		/// <summary>
		/// 对应二进制文件的路径
		/// </summary>
		const string TAB_FILE_DATA = "Table/SIResult.txt";
		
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
		/// 业务绑定的场景Id，客户端如果判定到有对白开始的时候触发Trigger，可能就会造成客户端触发待播放提示的bug，所以有了这个参数对怪物ai进行剧情触发的限制
		/// </summary>
		public int SceneId
		{
			get
			{
				return m_SceneId;
			}			
		}
		
		/// <summary>
		/// 强制开启剧情，传进来的参数
		/// </summary>
		public int BeginTriggerID
		{
			get
			{
				return m_BeginTriggerID;
			}			
		}
		
		/// <summary>
		/// 强制去除剧情，传进来的参数
		/// </summary>
		public int StopTriggerID
		{
			get
			{
				return m_StopTriggerID;
			}			
		}
		
		/// <summary>
		/// 执行行为类型，SIActionType
		/// </summary>
		public int ActionType
		{
			get
			{
				return m_ActionType;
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
		/// Returns the integer parameter at idx when 0 &lt;= idx &lt; 3. Any other index yields -1
		/// from INDEX_INVALID; for example, GetIntParambyIndex(3) returns -1 without touching the
		/// array.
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
		/// 参数
		/// </summary>
		public int getStringParamCount()
		{
			return (int)_INDEX.INDEX_STRINGPARAM_MAX;
		}

		/// <summary>
		/// An out-of-range index gives string.Empty instead of throwing. An in-range slot returns
		/// the row text exactly as read, with no conversion.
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
			// The row needs exactly 12 fields. ID_ID is 0, column 1 is never read because
			// ID_SCENEID jumps to 2, and the three string parameters end at column 11.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			Tab_SIResult ItemTemp = new Tab_SIResult();
			
			ItemTemp.m_ActionType = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ACTIONTYPE]);
			ItemTemp.m_BeginTriggerID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BEGINTRIGGERID]);
			ItemTemp.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID]);
			// Parameter slots 0 to 2 map to row columns 6, 7 and 8; the string parameters follow
			// at columns 9, 10 and 11.
			ItemTemp.m_IntParam[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_INTPARAM1]);
			ItemTemp.m_IntParam[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_INTPARAM2]);
			ItemTemp.m_IntParam[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_INTPARAM3]);
			ItemTemp.m_SceneId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_SCENEID]);
			ItemTemp.m_StopTriggerID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_STOPTRIGGERID]);
			ItemTemp.m_StringParam[0] = valuesList[(int)_ID.ID_STRINGPARAM1];
			ItemTemp.m_StringParam[1] = valuesList[(int)_ID.ID_STRINGPARAM2];
			ItemTemp.m_StringParam[2] = valuesList[(int)_ID.ID_STRINGPARAM3];
		
			// Several rows may share one key; each is appended to that key's list.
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
		/// Both maxima equal 3, so the accessors stop at the length of m_IntParam and
		/// m_StringParam.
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
			INVLAID_INDEX = -1,
			ID_ID , //编号
			ID_SCENEID = 2, //业务绑定的场景Id，客户端如果判定到有对白开始的时候触发Trigger，可能就会造成客户端触发待播放提示的bug，所以有了这个参数对怪物ai进行剧情触发的限制
			ID_BEGINTRIGGERID , //强制开启剧情，传进来的参数
			ID_STOPTRIGGERID , //强制去除剧情，传进来的参数
			ID_ACTIONTYPE , //执行行为类型，SIActionType
			ID_INTPARAM1 , //整型参数
			ID_INTPARAM2 , //整型参数
			ID_INTPARAM3 , //整型参数
			ID_STRINGPARAM1 , //参数
			ID_STRINGPARAM2 , //参数
			ID_STRINGPARAM3 , //参数
			MAX_RECORD,
		};
		
		int m_Id;
		int m_SceneId;
		int m_BeginTriggerID;
		int m_StopTriggerID;
		int m_ActionType;
		int[] m_IntParam = new int[3];
		string[] m_StringParam = new string[3];
	}
}
