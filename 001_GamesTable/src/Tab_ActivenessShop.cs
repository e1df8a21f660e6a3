/*
 * Builds Tab_ActivenessShop entries, each describing something bought with activeness points. An
 * entry holds the points it costs, a type, the item id and quantity granted, a gold coin amount,
 * and a 0/1 flag that marks whether it can be exchanged. LoadTable hands SerializableTable to
 * TableManager.ReaderPList, which feeds it one split row at a time. The resulting objects are
 * grouped by the key the reader supplies.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_ActivenessShop
	{
		#region CONST DATA UNITY_MEMBER
		private int m_GoldCoinNum = 0; // 物品金币数
		private int m_Id = 0; // 等级奖励ID
		/// <summary>
		/// Kept as a raw int. By its comment, 1 means exchangeable and 0 means not, but nothing
		/// here rejects other values.
		/// </summary>
		private int m_IsNeedCheckCode = 0; // 可换1，不可换0
		private int m_ItemId = 0; // 物品ID
		private int m_ItemNum = 0; // 物品数量
		private int m_NeedActiveness = 0; // 消耗活跃度
		private int m_Type = 0; // 类型
		#endregion // CONST DATA UNITY_MEMBER
		#region TABLE FILE PATH

		private const string TAB_FILE_DATA = (@"Table/ActivenessShop.txt");
		#endregion // TABLE FILE PATH

		#region PRIVATE MEMBER VARIANT

		#endregion // PRIVATE MEMBER VARIANT

		#region PUBLIC MEMBER FUNCTION
		public Tab_ActivenessShop()
		{
		}
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
								public  int GoldCoinNum { get { return m_GoldCoinNum;}} // 物品金币数
		public  int Id { get { return m_Id;}} // 等级奖励ID
		public  int IsNeedCheckCode { get { return m_IsNeedCheckCode;}} // 可换1，不可换0
		public  int ItemId { get { return m_ItemId;}} // 物品ID
		public  int ItemNum { get { return m_ItemNum;}} // 物品数量
		public  int NeedActiveness { get { return m_NeedActiveness;}} // 消耗活跃度
		public  int Type { get { return m_Type;}} // 类型
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_ActivenessShop.GetInstanceFile(), new SerializableTable(Tab_ActivenessShop.SerializableTable),_tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_ActivenessShop.GetInstanceFile());
			}
			return true;
		}
		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// Rows must have exactly 8 fields, because MAX_RECORD follows ID_ISNEEDCHECKCODE = 7.
			// Index 1 has no enum member, so columns 0 and 2 through 7 are read and column 1 is
			// ignored.
			if(valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",Tab_ActivenessShop.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_ActivenessShop newData = new Tab_ActivenessShop();
			newData.m_GoldCoinNum =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivenessShop._ID.ID_GOLDCOINNUM]));
			newData.m_Id =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivenessShop._ID.ID_ID]));
			newData.m_IsNeedCheckCode =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivenessShop._ID.ID_ISNEEDCHECKCODE]));
			newData.m_ItemId =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivenessShop._ID.ID_ITEMID]));
			newData.m_ItemNum =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivenessShop._ID.ID_ITEMNUM]));
			newData.m_NeedActiveness =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivenessShop._ID.ID_NEEDACTIVENESS]));
			newData.m_Type =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivenessShop._ID.ID_TYPE]));
			// When a key has been seen before, the new row is appended to its existing list.
			// Several shop rows can therefore share one key and keep their file order.
			if (_hash.ContainsKey(skey))
			{
				List<object> getData = _hash[skey];
				getData.Add(newData);
			}
			else
			{
				List<object> intData = new List<object>();
				intData.Add(newData);
				_hash.Add(skey,intData);
			}
		}
		#endregion // PUBLIC MEMBER FUNCTION
		#region PRIVATE MEMBER FUNCTION
		#endregion // PRIVATE MEMBER FUNCTION

		enum _ID
		{
			INVLAID_INDEX	= -1,										// 无效索引，一般在表中用于链向下一记录
			ID_ID	= 0, 		// 等级奖励ID
			ID_NEEDACTIVENESS	= 2, 		// 消耗活跃度
			ID_TYPE	= 3, 		// 类型
			ID_ITEMID	= 4, 		// 物品ID
			ID_ITEMNUM	= 5, 		// 物品数量
			ID_GOLDCOINNUM	= 6, 		// 物品金币数
			ID_ISNEEDCHECKCODE	= 7, 		// 可换1，不可换0
			MAX_RECORD,
		}
	}
}
