/*
 * Holds one row of the SceneArea table: area Id, scene, trigger ID, area type, a float centre
 * point on X and Z, two float parameters and a FlyStat value. LoadTable gives the file path and
 * SerializableTable to TableManager.ReaderPList along with the caller's dictionary.
 * SerializableTable checks one row's width, converts it into a new instance and appends it to the
 * list stored under the row key.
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
	public class Tab_SceneArea
	{
		/// <summary>
		/// 对应二进制文件的路径
		/// </summary>
		const string TAB_FILE_DATA = "Table/SceneArea.txt";
		
		/// <summary>
		/// 区域ID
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
		/// 触发事件ID
		/// </summary>
		public int TriggerId
		{
			get
			{
				return m_TriggerId;
			}			
		}
		
		/// <summary>
		/// 区域类型
		/// </summary>
		public int AreaType
		{
			get
			{
				return m_AreaType;
			}			
		}
		
		/// <summary>
		/// 区域中心点X坐标
		/// </summary>
		public float CenterX
		{
			get
			{
				return m_CenterX;
			}			
		}
		
		/// <summary>
		/// 区域中心点Z坐标
		/// </summary>
		public float CenterZ
		{
			get
			{
				return m_CenterZ;
			}			
		}
		
		/// <summary>
		/// 各区域类型中，具体的参数0
		/// </summary>
		public int getParamCount()
		{
			return (int)_INDEX.INDEX_PARAM_MAX;
		}

		/// <summary>
		/// Returns m_Param[idx] for idx 0 or 1; any other index returns 0. Since a row can also
		/// hold 0, a real value is told apart only by keeping idx below getParamCount().
		/// </summary>
		public float GetParambyIndex(int idx)
		{
			if (idx < (int)_INDEX.INDEX_PARAM_MAX && idx >= (int)_INDEX.INDEX_PARAM_MIN)
			{
				return m_Param[idx];
			}else
			{
				return 0;
			}
			
		}
		
		/// <summary>
		/// 飞外状态可见
		/// </summary>
		public int FlyStat
		{
			get
			{
				return m_FlyStat;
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
			// A row must hold exactly 10 fields: Id 0, column 1 unread, SceneID 2, TriggerId 3,
			// AreaType 4, CenterX 5, CenterZ 6, Param at 7 and 8, and FlyStat 9.
			if ( valuesList.Length != (int)_ID.MAX_RECORD )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}" , GetInstanceFile() , _ID.MAX_RECORD ,valuesList.Length);
			}

			Tab_SceneArea ItemTemp = new Tab_SceneArea();
			
			ItemTemp.m_AreaType = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_AREATYPE]);
			// The centre and parameter columns use ConvertToSingle so they keep fractions; the
			// rest are read as int.
			ItemTemp.m_CenterX = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_CENTERX]);
			ItemTemp.m_CenterZ = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_CENTERZ]);
			ItemTemp.m_FlyStat = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_FLYSTAT]);
			ItemTemp.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID]);
			ItemTemp.m_Param[0] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_PARAM1]);
			ItemTemp.m_Param[1] = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_PARAM2]);
			ItemTemp.m_SceneID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_SCENEID]);
			ItemTemp.m_TriggerId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_TRIGGERID]);
		
			// Several areas can share a key; each is appended to that key's list.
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
		/// INDEX_PARAM_MAX is 2 to match m_Param's length. INDEX_INVALID is not used by the float
		/// accessor, which falls back to 0.
		/// </summary>
		enum _INDEX
		{
			INDEX_INVALID = -1,
			INDEX_PARAM_MIN = 0,
			INDEX_PARAM_MAX = 2,
		};
		
		/// <summary>
		/// 编号Id下标
		/// </summary>
		enum _ID
		{
			/// <summary>
			/// ID_ID is 0 and ID_SCENEID is pinned to 2, so MAX_RECORD ends up as 10, one past
			/// ID_FLYSTAT.
			/// </summary>
			INVLAID_INDEX = -1,
			ID_ID , //区域ID
			ID_SCENEID = 2, //场景ID
			ID_TRIGGERID , //触发事件ID
			ID_AREATYPE , //区域类型
			ID_CENTERX , //区域中心点X坐标
			ID_CENTERZ , //区域中心点Z坐标
			ID_PARAM1 , //各区域类型中，具体的参数0
			ID_PARAM2 , //各区域类型中，具体的参数0
			ID_FLYSTAT , //飞外状态可见
			MAX_RECORD,
		};
		
		int m_Id;
		int m_SceneID;
		int m_TriggerId;
		int m_AreaType;
		float m_CenterX;
		float m_CenterZ;
		float[] m_Param = new float[2];
		int m_FlyStat;
	}
}
