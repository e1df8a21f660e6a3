/*
 * Holds one row of the SceneCircleMisID table: Id, scene, a min and a max level, a weight and a
 * MisID, all ints. LoadTable hands the file path and SerializableTable to TableManager.ReaderPList
 * along with the caller's dictionary. SerializableTable checks one row's width, converts it into a
 * new instance and appends it to the list kept under the row key.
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
	public class Tab_SceneCircleMisID
	{
		/// <summary>
		/// 对应二进制文件的路径
		/// </summary>
		const string TAB_FILE_DATA = "Table/SceneCircleMisID.txt";
		
		/// <summary>
		/// Id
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
		public int SceneID
		{
			get
			{
				return m_SceneID;
			}			
		}
		
		/// <summary>
		/// 最小等级
		/// </summary>
		public int MiniLevel
		{
			get
			{
				return m_MiniLevel;
			}			
		}
		
		/// <summary>
		/// 最大等级
		/// </summary>
		public int MaxLevel
		{
			get
			{
				return m_MaxLevel;
			}			
		}
		
		/// <summary>
		/// 权重
		/// </summary>
		public int Weight
		{
			get
			{
				return m_Weight;
			}			
		}
		
		/// <summary>
		/// 环任务ID
		/// </summary>
		public int MisID
		{
			get
			{
				return m_MisID;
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
			// The row must carry exactly 7 fields: Id 0, column 1 unread, SceneID 2, MiniLevel 3,
			// MaxLevel 4, Weight 5 and MisID 6.
			if ( valuesList.Length != (int)_ID.MAX_RECORD )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}" , GetInstanceFile() , _ID.MAX_RECORD ,valuesList.Length);
			}

			Tab_SceneCircleMisID ItemTemp = new Tab_SceneCircleMisID();
			
			// Every field goes through ConvertToInt32, including Weight, so weights are whole
			// numbers.
			ItemTemp.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID]);
			ItemTemp.m_MaxLevel = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MAXLEVEL]);
			ItemTemp.m_MiniLevel = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MINILEVEL]);
			ItemTemp.m_MisID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MISID]);
			ItemTemp.m_SceneID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_SCENEID]);
			ItemTemp.m_Weight = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_WEIGHT]);
		
			// When several rows share skey, each is appended to the existing list, so one key can
			// map to many entries.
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
			/// ID_SCENEID is pinned to 2, and counting up from it gives a MAX_RECORD of 7.
			/// </summary>
			INVLAID_INDEX = -1,
			ID_ID , //Id
			ID_SCENEID = 2, //场景ID
			ID_MINILEVEL , //最小等级
			ID_MAXLEVEL , //最大等级
			ID_WEIGHT , //权重
			ID_MISID , //环任务ID
			MAX_RECORD,
		};
		
		/// <summary>
		/// These private fields are written only by SerializableTable and read through the getters
		/// above.
		/// </summary>
		int m_Id;
		int m_SceneID;
		int m_MiniLevel;
		int m_MaxLevel;
		int m_Weight;
		int m_MisID;
	}
}
