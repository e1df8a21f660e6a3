/*
 * Holds one row of the SceneCircleMisBonus table: Id, float experience and silver coin factors,
 * three item ID/count pairs and a drop list ID. LoadTable hands the file path and
 * SerializableTable to TableManager.ReaderPList along with the caller's dictionary.
 * SerializableTable checks the row width, fills a new instance and appends it under the row key.
 * The three pairs sit in parallel arrays, read through index accessors that return -1 when the
 * index is out of range.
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
	public class Tab_SceneCircleMisBonus
	{
		/// <summary>
		/// 对应二进制文件的路径
		/// </summary>
		const string TAB_FILE_DATA = "Table/SceneCircleMisBonus.txt";
		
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
		/// 经验系数
		/// </summary>
		public float ExpFactor
		{
			get
			{
				return m_ExpFactor;
			}			
		}
		
		/// <summary>
		/// 金钱系数
		/// </summary>
		public float SilverCoinFactor
		{
			get
			{
				return m_SilverCoinFactor;
			}			
		}
		
		/// <summary>
		/// 物品奖励
		/// </summary>
		public int getItemIDCount()
		{
			// The literal 3 mirrors the length of m_ItemID and m_ItemCount and the bound checked
			// in both accessors.
			return 3;
		}

		public int GetItemIDbyIndex(int idx)
		{
			if (idx >= 0 && idx < 3)
			{
				return m_ItemID[idx];
			}			
			return -1;
		}
		
		public int getItemCountCount()
		{
			return 3;
		}

		/// <summary>
		/// Uses the same bounds as GetItemIDbyIndex: slots 0 to 2 return a count, while an index of
		/// 3 or -1 returns -1.
		/// </summary>
		public int GetItemCountbyIndex(int idx)
		{
			if (idx >= 0 && idx < 3)
			{
				return m_ItemCount[idx];
			}			
			return -1;
		}
		
		/// <summary>
		/// 掉落ID
		/// </summary>
		public int DroplistId
		{
			get
			{
				return m_DroplistId;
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
			// A row must have 11 fields: Id 0, column 1 unread, ExpFactor 2, SilverCoinFactor 3,
			// item pairs at 4 to 9, and DroplistId 10.
			if ( valuesList.Length != (int)_ID.MAX_RECORD )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}" , GetInstanceFile() , _ID.MAX_RECORD ,valuesList.Length);
			}

			Tab_SceneCircleMisBonus ItemTemp = new Tab_SceneCircleMisBonus();
			
			ItemTemp.m_DroplistId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_DROPLISTID]);
			// Both factors are parsed with ConvertToSingle so fractional multipliers survive; all
			// other fields are ints.
			ItemTemp.m_ExpFactor = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_EXPFACTOR]);
			ItemTemp.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID]);
			// IDs and counts alternate in the row, so slot 2 reads its ID from column 8 (ITEMID3)
			// and its count from column 9 (ITEMCOUNT3).
			ItemTemp.m_ItemCount[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT1]);
			ItemTemp.m_ItemCount[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT2]);
			ItemTemp.m_ItemCount[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT3]);
			ItemTemp.m_ItemID[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID1]);
			ItemTemp.m_ItemID[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID2]);
			ItemTemp.m_ItemID[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID3]);
			ItemTemp.m_SilverCoinFactor = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_SILVERCOINFACTOR]);
		
			// Rows under one key stack up in a single list.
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
			ID_EXPFACTOR = 2, //经验系数
			ID_SILVERCOINFACTOR , //金钱系数
			ID_ITEMID1 , //物品奖励
			ID_ITEMCOUNT1 , //物品奖励
			ID_ITEMID2 , //物品奖励
			ID_ITEMCOUNT2 , //物品奖励
			ID_ITEMID3 , //物品奖励
			ID_ITEMCOUNT3 , //物品奖励
			ID_DROPLISTID , //掉落ID
			MAX_RECORD,
		};
		
		int m_Id;
		float m_ExpFactor;
		float m_SilverCoinFactor;
		int[] m_ItemID = new int[3];
		int[] m_ItemCount = new int[3];
		int m_DroplistId;
	}
}
