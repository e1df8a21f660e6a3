/*
 * Reads each row of the table file into a Tab_SoulBodyGuijie that holds an id plus an item id and
 * count, and groups the objects by key in a dictionary the caller supplies. LoadTable passes
 * SerializableTable to TableManager.ReaderPList as the row callback. That callback checks the
 * value count, parses three integer columns and appends the object under the row's key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// 	角色晋级表
	///     Table/SoulBodyGuijie.txt
	/// </summary>
	[Serializable()]
	public class Tab_SoulBodyGuijie
	{
        private const string TAB_FILE_DATA = "Table/SoulBodyGuijie.txt";
		private enum _ID
		{
			INVLAID_INDEX        = -1 ,
			ID_ID                =  0,
			/// <summary>
			/// Column 1 has no entry. It must be present for a row to reach MAX_RECORD, but it is
			/// never read.
			/// </summary>
			ID_NEEDITEMID        =  2,
			ID_NEEDITEMCOUNT     =  3,
			/// <summary>
			/// A row must have exactly four values; a row with three or five makes
			/// SerializableTable throw.
			/// </summary>
			MAX_RECORD 			 =  4,
		}
		private int  m_Id;
		private int  m_NeedItemCount;
		private int  m_NeedItemId;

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
		/// 物品数量
		/// </summary>
		public int NeedItemCount
		{
			get 
			{ 
				return m_NeedItemCount; 
			}
		}

		/// <summary>
		/// 物品ID
		/// </summary>
		public int NeedItemId
		{
			get 
			{ 
				return m_NeedItemId; 
			}
		}

		 /// <summary>
		 /// 加载表的回调
		 /// </summary>
		 public static bool LoadTable(Dictionary<int, List<object>> _tab)
		 {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                // A failed read becomes an exception, so LoadTable returns only true.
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
			Tab_SoulBodyGuijie tab = new Tab_SoulBodyGuijie();
			
			// 获取数据
			tab.m_Id = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ID)]);
			tab.m_NeedItemCount = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_NEEDITEMCOUNT)]);
			tab.m_NeedItemId = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_NEEDITEMID)]);

			// 追加数据
			if (_hash.ContainsKey(skey))
			{
				// Rows that share a key are appended to one list in the order they arrive.
				List<object> element = _hash[skey];	
				element.Add(tab);
			}
			else
			{
				List<object> element = new List<object>();		
				element.Add(tab);
				_hash.Add(skey, element);
			}
		}
	}
}
