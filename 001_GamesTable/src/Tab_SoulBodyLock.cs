/*
 * Loads the table file into Tab_SoulBodyLock objects, each holding an id and the id and count of
 * the item needed to unlock. LoadTable gives TableManager.ReaderPList the file name and
 * SerializableTable as a per-row callback. For each row, that callback checks the value count,
 * parses three integer columns at the indices in _ID, and appends the object to the list kept
 * under the row's key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// 	角色锁定数值读取表
	///     Table/SoulBodyLock.txt
	/// </summary>
	[Serializable()]
	public class Tab_SoulBodyLock
	{
        private const string TAB_FILE_DATA = "Table/SoulBodyLock.txt";
		private enum _ID
		{
			INVLAID_INDEX        = -1 ,
			ID_ID                =  0,
			/// <summary>
			/// Index 1 is skipped: the second column must exist but is never read.
			/// </summary>
			ID_LOCKNEEDITEMID    =  2,
			ID_LOCKNEEDITEMCOUNT =  3,
			/// <summary>
			/// This is the exact value count a row must have. Four values pass; any other count
			/// throws in SerializableTable.
			/// </summary>
			MAX_RECORD 			 =  4,
		}
		private int  m_Id;
		private int  m_LockNeedItemCount;
		private int  m_LockNeedItemId;

		/// <summary>
		/// 表格文件名
		/// </summary>
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
		
		public int Id
		{
			get 
			{ 
				return m_Id; 
			}
		}

		/// <summary>
		/// 解锁消耗物品数量
		/// </summary>
		public int LockNeedItemCount
		{
			get 
			{ 
				return m_LockNeedItemCount; 
			}
		}

		/// <summary>
		/// 解锁消耗物品ID
		/// </summary>
		public int LockNeedItemId
		{
			get 
			{ 
				return m_LockNeedItemId; 
			}
		}

		 /// <summary>
		 /// 加载表的回调
		 /// </summary>
		 public static bool LoadTable(Dictionary<int, List<object>> _tab)
		 {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                // A false result from the reader is raised as an exception rather than returned.
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

			// over
			return true;
		}

		/// <summary>
		/// 枚举所有数据
		/// </summary> 
		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{

			// 数量不对，数据错误
			if (valuesList.Length != (int)(_ID.MAX_RECORD))
			{
				// 字段数量不对
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
					GetInstanceFile(), 
					_ID.MAX_RECORD, 
					valuesList.Length);				
			}
			
			// 创建数据对象
			Tab_SoulBodyLock tab = new Tab_SoulBodyLock();
			
			// 获取数据
			tab.m_Id = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ID)]);
			tab.m_LockNeedItemCount = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_LOCKNEEDITEMCOUNT)]);
			tab.m_LockNeedItemId = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_LOCKNEEDITEMID)]);

			// 追加数据
			if (_hash.ContainsKey(skey))
			{
				List<object> element = _hash[skey];	
				element.Add(tab);
			}
			else
			{
				// The first row for a key creates its list, so every stored list holds at least
				// one object.
				List<object> element = new List<object>();		
				element.Add(tab);
				_hash.Add(skey, element);
			}
		}
	}
}
