/*
 * Reads each row of the table file into a Tab_SoulBodyQuality holding an integer id and two text
 * columns, then groups the objects by key in a dictionary the caller supplies. LoadTable passes
 * SerializableTable to TableManager.ReaderPList as the row callback. The callback rejects rows
 * whose value count differs from MAX_RECORD and appends each accepted object under its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// 	角色品阶表
	///     Table/SoulBodyQuality.txt
	/// </summary>
	[Serializable()]
	public class Tab_SoulBodyQuality
	{
        private const string TAB_FILE_DATA = "Table/SoulBodyQuality.txt";
		private enum _ID
		{
			INVLAID_INDEX        = -1 ,
			ID_ID                =  0,
			/// <summary>
			/// Column 1 is skipped; a row still needs it to reach four values.
			/// </summary>
			ID_NAME              =  2,
			ID_QUALITYNAME       =  3,
			MAX_RECORD 			 =  4,
		}
		private int  m_Id;
		private string  m_Name;
		private string  m_QualityName;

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
		/// 品阶名称
		/// </summary>
		public string Name
		{
			get 
			{ 
				return m_Name; 
			}
		}

		/// <summary>
		/// 名称颜色
		/// </summary>
		public string QualityName
		{
			get 
			{ 
				return m_QualityName; 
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
			Tab_SoulBodyQuality tab = new Tab_SoulBodyQuality();
			
			// 获取数据
			tab.m_Id = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ID)]);
			// Name and QualityName are stored as the raw row strings with no conversion, so unlike
			// Id they cannot fail to parse.
			tab.m_Name = valuesList[(int)(_ID.ID_NAME)];
			tab.m_QualityName = valuesList[(int)(_ID.ID_QUALITYNAME)];

			// 追加数据
			if (_hash.ContainsKey(skey))
			{
				// An existing key gets the new row appended after its earlier rows.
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
