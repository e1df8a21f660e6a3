/*
 * Holds one row of the SNSAward table: Id, award type, award name, a box item ID and five item
 * ID/count pairs. LoadTable passes the file path and SerializableTable to TableManager.ReaderPList
 * along with the caller's dictionary. SerializableTable checks a row's width, fills a new instance
 * and appends it under the row key. The five pairs live in two parallel arrays, read through
 * bounded index accessors.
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
	public class Tab_SNSAward
	{
		/// <summary>
		/// 对应二进制文件的路径
		/// </summary>
		const string TAB_FILE_DATA = "Table/SNSAward.txt";
		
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
		/// 礼包类型
		/// </summary>
		public int AwardType
		{
			get
			{
				return m_AwardType;
			}			
		}
		
		/// <summary>
		/// 礼包名字
		/// </summary>
		public string AwardName
		{
			get
			{
				return m_AwardName;
			}			
		}
		
		
		public int BoxItemId
		{
			get
			{
				return m_BoxItemId;
			}			
		}
		
		/// <summary>
		/// The hard-coded 5 matches the length of m_ItemId and m_ItemCount and the bound in both
		/// accessors, so all of them change together.
		/// </summary>
		public int getItemIdCount()
		{
			return 5;
		}

		/// <summary>
		/// Index 0 to 4 returns the stored ID; any other index returns -1.
		/// </summary>
		public int GetItemIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 5)
			{
				return m_ItemId[idx];
			}			
			return -1;
		}
		
		public int getItemCountCount()
		{
			return 5;
		}

		public int GetItemCountbyIndex(int idx)
		{
			if (idx >= 0 && idx < 5)
			{
				return m_ItemCount[idx];
			}			
			return -1;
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
			// A row needs 15 fields: Id 0, column 1 unread, AwardType 2, AwardName 3, BoxItemId 4,
			// then the item pairs from 5 to 14.
			if ( valuesList.Length != (int)_ID.MAX_RECORD )
			{
				throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}" , GetInstanceFile() , _ID.MAX_RECORD ,valuesList.Length);
			}

			Tab_SNSAward ItemTemp = new Tab_SNSAward();
			
			// AwardName is kept as the raw row text; every other field goes through
			// ConvertToInt32.
			ItemTemp.m_AwardName = valuesList[(int)_ID.ID_AWARDNAME];
			ItemTemp.m_AwardType = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_AWARDTYPE]);
			ItemTemp.m_BoxItemId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BOXITEMID]);
			ItemTemp.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID]);
			// In the row, each count follows its ID; for example, slot 1 reads its ID from column
			// 7 and its count from column 8. The arrays instead keep IDs and counts apart by slot.
			ItemTemp.m_ItemCount[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT1]);
			ItemTemp.m_ItemCount[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT2]);
			ItemTemp.m_ItemCount[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT3]);
			ItemTemp.m_ItemCount[3] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT4]);
			ItemTemp.m_ItemCount[4] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT5]);
			ItemTemp.m_ItemId[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID1]);
			ItemTemp.m_ItemId[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID2]);
			ItemTemp.m_ItemId[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID3]);
			ItemTemp.m_ItemId[3] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID4]);
			ItemTemp.m_ItemId[4] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID5]);
		
			// Rows with the same key accumulate in one list instead of overwriting each other.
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
			ID_AWARDTYPE = 2, //礼包类型
			ID_AWARDNAME , //礼包名字
			ID_BOXITEMID ,
			ID_ITEMID1 ,
			ID_ITEMCOUNT1 ,
			ID_ITEMID2 ,
			ID_ITEMCOUNT2 ,
			ID_ITEMID3 ,
			ID_ITEMCOUNT3 ,
			ID_ITEMID4 ,
			ID_ITEMCOUNT4 ,
			ID_ITEMID5 ,
			ID_ITEMCOUNT5 ,
			MAX_RECORD,
		};
		
		int m_Id;
		int m_AwardType;
		string m_AwardName;
		int m_BoxItemId;
		/// <summary>
		/// m_ItemId[i] and m_ItemCount[i] form one pair, and both arrays must stay at length 5.
		/// </summary>
		int[] m_ItemId = new int[5];
		int[] m_ItemCount = new int[5];
	}
}
