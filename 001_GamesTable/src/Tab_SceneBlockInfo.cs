/*
 * Holds one row of the SceneBlockInfo table: the scene ID, the block width and height, and the
 * cell counts along each axis, all as ints. LoadTable gives the file path and SerializableTable to
 * TableManager.ReaderPList along with the caller's dictionary. SerializableTable checks the row
 * width, builds a new instance and appends it under the row key.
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
	public class Tab_SceneBlockInfo
	{
		/// <summary>
		/// 对应二进制文件的路径
		/// </summary>
		const string TAB_FILE_DATA = "Table/SceneBlockInfo.txt";
		
		/// <summary>
		/// 场景ID
		/// </summary>
		public int SceneID
		{
			get
			{
				return m_SceneID;
			}			
		}
		
		/// <summary>
		/// 每一块的宽度
		/// </summary>
		public int BlockWidth
		{
			get
			{
				return m_BlockWidth;
			}			
		}
		
		/// <summary>
		/// 每一块的高度
		/// </summary>
		public int BlockHeight
		{
			get
			{
				return m_BlockHeight;
			}			
		}
		
		/// <summary>
		/// 每一列的格子数量
		/// </summary>
		public int WidthCount
		{
			get
			{
				return m_WidthCount;
			}			
		}
		
		/// <summary>
		/// 每一行的格子数量
		/// </summary>
		public int HeightCount
		{
			get
			{
				return m_HeightCount;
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
			// The row must have exactly 6 fields. Here column 0 is SceneID rather than an Id, and
			// column 1 is never read.
			if ( valuesList.Length != (int)_ID.MAX_RECORD )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}" , GetInstanceFile() , _ID.MAX_RECORD ,valuesList.Length);
			}

			Tab_SceneBlockInfo ItemTemp = new Tab_SceneBlockInfo();
			
			// Columns read: SceneID 0, BlockWidth 2, BlockHeight 3, WidthCount 4 and HeightCount
			// 5, each through ConvertToInt32.
			ItemTemp.m_BlockHeight = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BLOCKHEIGHT]);
			ItemTemp.m_BlockWidth = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BLOCKWIDTH]);
			ItemTemp.m_HeightCount = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_HEIGHTCOUNT]);
			ItemTemp.m_SceneID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_SCENEID]);
			ItemTemp.m_WidthCount = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_WIDTHCOUNT]);
		
			// More than one row under the same key is kept by appending to that key's list.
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
			/// ID_SCENEID takes 0 from the -1 before it and ID_BLOCKWIDTH is fixed at 2, so
			/// MAX_RECORD becomes 6.
			/// </summary>
			INVLAID_INDEX = -1,
			ID_SCENEID , //场景ID
			ID_BLOCKWIDTH = 2, //每一块的宽度
			ID_BLOCKHEIGHT , //每一块的高度
			ID_WIDTHCOUNT , //每一列的格子数量
			ID_HEIGHTCOUNT , //每一行的格子数量
			MAX_RECORD,
		};
		
		int m_SceneID;
		int m_BlockWidth;
		int m_BlockHeight;
		int m_WidthCount;
		int m_HeightCount;
	}
}
