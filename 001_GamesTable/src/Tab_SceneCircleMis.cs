/*
 * Holds one row of the SceneCircleMis table: Id, ProID, a low and a max level, and a max circle
 * ID, all ints. LoadTable passes the file path and SerializableTable to TableManager.ReaderPList
 * along with the caller's dictionary. SerializableTable checks one row's width, converts it into a
 * new instance and appends it to the list under the row key.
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
	public class Tab_SceneCircleMis
	{
		/// <summary>
		/// 对应二进制文件的路径
		/// </summary>
		const string TAB_FILE_DATA = "Table/SceneCircleMis.txt";
		
		/// <summary>
		/// ID
		/// </summary>
		public int Id
		{
			get
			{
				return m_Id;
			}			
		}
		
		/// <summary>
		/// 环任务完成属性ID
		/// </summary>
		public int ProID
		{
			get
			{
				return m_ProID;
			}			
		}
		
		/// <summary>
		/// 最低等级
		/// </summary>
		public int LowLevel
		{
			get
			{
				return m_LowLevel;
			}			
		}
		
		/// <summary>
		/// 最高等级
		/// </summary>
		public int MaxLevel
		{
			get
			{
				return m_MaxLevel;
			}			
		}
		
		/// <summary>
		/// 环数上限
		/// </summary>
		public int MaxCircleID
		{
			get
			{
				return m_MaxCircleID;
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
		public static bool LoadTable(Dictionary<int,List<object> > _tab)
		{
			if ( !TableManager.ReaderPList( GetInstanceFile() , new SerializableTable( SerializableTable ) , _tab ) )
			{
				throw TableException.ErrorReader( "Load File{0} Fail!!!" , GetInstanceFile() );
			}
			return true;
		}

		/// <summary>
		/// 序列化表格数据
		/// </summary>
		public static void SerializableTable( string[] valuesList , int skey , Dictionary<int,List<object> > _hash )
		{
			// Exactly 6 fields are expected: Id 0, column 1 unread, ProID 2, LowLevel 3, MaxLevel
			// 4 and MaxCircleID 5. For example, a 7-field row throws.
			if ( valuesList.Length != (int)_ID.MAX_RECORD )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}" , GetInstanceFile() , _ID.MAX_RECORD ,valuesList.Length);
			}

			Tab_SceneCircleMis ItemTemp = new Tab_SceneCircleMis();
			
			// The assignments run in name order, not column order. Each one reads its own index,
			// so the order has no effect.
			ItemTemp.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID]);
			ItemTemp.m_LowLevel = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LOWLEVEL]);
			ItemTemp.m_MaxCircleID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MAXCIRCLEID]);
			ItemTemp.m_MaxLevel = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MAXLEVEL]);
			ItemTemp.m_ProID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_PROID]);
		
			// Rows that share a key are added to the same list in the order they arrive.
			if ( _hash.ContainsKey( skey ) == true )
			{
				List<object> pListTemp = (List<object>)_hash[ skey ];
				pListTemp.Add( ItemTemp );
			}
			else
			{
				List<object> pListTemp = new List<object>();
				pListTemp.Add( ItemTemp );
				_hash.Add( skey , pListTemp );
			}
		}

		/// <summary>
		/// 编号Id下标
		/// </summary>
		enum _ID
		{
			/// <summary>
			/// Inserting a member after ID_PROID moves every later column, and MAX_RECORD, by one.
			/// </summary>
			INVLAID_INDEX = -1,
			ID_ID , //ID
			ID_PROID = 2, //环任务完成属性ID
			ID_LOWLEVEL , //最低等级
			ID_MAXLEVEL , //最高等级
			ID_MAXCIRCLEID , //环数上限
			MAX_RECORD,
		};
		
		int m_Id;
		int m_ProID;
		int m_LowLevel;
		int m_MaxLevel;
		int m_MaxCircleID;
	}
}
