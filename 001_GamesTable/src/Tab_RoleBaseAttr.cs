/*
 * Holds one row of the RoleBaseAttr table as three read-only integers: Id, Type and CharModelID.
 * LoadTable passes the file path and SerializableTable to TableManager.ReaderPList along with the
 * caller's dictionary. SerializableTable checks a row's field count, converts the fields into a
 * new instance and files it under the row key. Instances are filled only inside SerializableTable,
 * since the fields are private and the properties have no setters.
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
	public class Tab_RoleBaseAttr
	{
		/// <summary>
		/// 对应二进制文件的路径
		/// </summary>
		const string TAB_FILE_DATA = "Table/RoleBaseAttr.txt";
		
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
		/// 角色业务类型
		/// </summary>
		public int Type
		{
			get
			{
				return m_Type;
			}			
		}
		
		/// <summary>
		/// 外形ID
		/// </summary>
		public int CharModelID
		{
			get
			{
				return m_CharModelID;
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
			// A row must carry exactly MAX_RECORD (4) fields. Column 0 is Id, column 1 is never
			// read, and Type and CharModelID sit at columns 2 and 3.
			if ( valuesList.Length != (int)_ID.MAX_RECORD )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}" , GetInstanceFile() , _ID.MAX_RECORD ,valuesList.Length);
			}

			Tab_RoleBaseAttr ItemTemp = new Tab_RoleBaseAttr();
			
			ItemTemp.m_CharModelID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_CHARMODELID]);
			ItemTemp.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID]);
			ItemTemp.m_Type = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_TYPE]);
		
			// Rows that share a key are appended to one list in arrival order rather than
			// replacing each other.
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
			INVLAID_INDEX = -1,
			ID_ID , //编号
			ID_TYPE = 2, //角色业务类型
			ID_CHARMODELID , //外形ID
			MAX_RECORD,
		};
		
		int m_Id;
		int m_Type;
		int m_CharModelID;
	}
}
