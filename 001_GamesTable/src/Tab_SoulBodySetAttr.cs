/*
 * Turns each row of the table file into a Tab_SoulBodySetAttr holding an id, a level, a count, an
 * attribute type and an attribute value, all integers. LoadTable passes SerializableTable to
 * TableManager.ReaderPList as the per-row callback. The callback requires exactly MAX_RECORD
 * values, reads the columns named in _ID and appends the object to the list stored under the row's
 * key. Several rows can share one key and then sit in the same list in arrival order.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// 	角色基础数值读取表
	///     Table/SoulBodySetAttr.txt
	/// </summary>
	[Serializable()]
	public class Tab_SoulBodySetAttr
	{
        private const string TAB_FILE_DATA = "Table/SoulBodySetAttr.txt";
		private enum _ID
		{
			INVLAID_INDEX        = -1 ,
			ID_ID                =  0,
			/// <summary>
			/// Index 1 has no entry, so the second column is required but never read.
			/// </summary>
			ID_LEVEL             =  2,
			ID_NUM               =  3,
			ID_ATTRTYPE          =  4,
			ID_ATTRVALUE         =  5,
			/// <summary>
			/// A row must have exactly six values; any other count makes SerializableTable throw
			/// before any field is set.
			/// </summary>
			MAX_RECORD 			 =  6,
		}
		private int  m_AttrType;
		private int  m_AttrValue;
		private int  m_Id;
		private int  m_Level;
		private int  m_Num;

		/// <summary>
		/// 表格文件名
		/// </summary>
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		/// <summary>
		/// 套装属性类型
		/// </summary>
		public int AttrType
		{
			get 
			{ 
				return m_AttrType; 
			}
		}

		/// <summary>
		/// 套装属性值
		/// </summary>
		public int AttrValue
		{
			get 
			{ 
				return m_AttrValue; 
			}
		}
		
		/// <summary>
		/// Id comes from column 0 and is independent of the skey the row is filed under.
		/// </summary>
		public int Id
		{
			get 
			{ 
				return m_Id; 
			}
		}

		/// <summary>
		/// 套装等级
		/// </summary>
		public int Level
		{
			get 
			{ 
				return m_Level; 
			}
		}

		/// <summary>
		/// 套装个数
		/// </summary>
		public int Num
		{
			get 
			{ 
				return m_Num; 
			}
		}

		 /// <summary>
		 /// 加载表的回调
		 /// </summary>
		 public static bool LoadTable(Dictionary<int, List<object>> _tab)
		 {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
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
			Tab_SoulBodySetAttr tab = new Tab_SoulBodySetAttr();
			
			// 获取数据
			tab.m_AttrType = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ATTRTYPE)]);
			// Each assignment reads a fixed index, so their order here does not matter.
			tab.m_AttrValue = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ATTRVALUE)]);
			tab.m_Id = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ID)]);
			tab.m_Level = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_LEVEL)]);
			tab.m_Num = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_NUM)]);

			// 追加数据
			if (_hash.ContainsKey(skey))
			{
				List<object> element = _hash[skey];	
				element.Add(tab);
			}
			else
			{
				// A new list is made only for a key not yet in _hash, which keeps Add from meeting
				// a duplicate key.
				List<object> element = new List<object>();		
				element.Add(tab);
				_hash.Add(skey, element);
			}
		}
	}
}
