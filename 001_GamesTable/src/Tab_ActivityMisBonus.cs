/*
 * Parses reward rows into Tab_ActivityMisBonus objects. Each holds an id, float factors for
 * experience and silver coins, up to three pairs of item id and count, and a drop list id.
 * LoadTable passes SerializableTable to TableManager.ReaderPList as the per-row callback. Every
 * parsed row is appended to a list under the key the reader supplies, so one key can hold several
 * reward rows.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_ActivityMisBonus
	{
		#region CONST DATA UNITY_MEMBER
		/// <summary>
		/// Three counts, each matching the item id at the same index of m_ItemID. Columns 5, 7 and
		/// 9 fill slots 0, 1 and 2.
		/// </summary>
		private int[] m_ItemCount = new int[3]; // 物品<SPECIAL_STRING>
		private int[] m_ItemID = new int[3]; // 物品<SPECIAL_STRING>
		private int m_DroplistId = 0; // 掉落表ID
		private float m_ExpFactor = 0f; // 经验系数
		private int m_Id = 0; // 题库Id
		private float m_SilverCoinFactor = 0f; // 银币系数
		#endregion // CONST DATA UNITY_MEMBER
		#region TABLE FILE PATH

		private const string TAB_FILE_DATA = (@"Table/ActivityMisBonus.txt");
		#endregion // TABLE FILE PATH

		#region PRIVATE MEMBER VARIANT

		#endregion // PRIVATE MEMBER VARIANT

		#region PUBLIC MEMBER FUNCTION
		public Tab_ActivityMisBonus()
		{
		}
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
								public  int DroplistId { get { return m_DroplistId;}} // 掉落表ID
		public  float ExpFactor { get { return m_ExpFactor;}} // 经验系数
		public  int Id { get { return m_Id;}} // 题库Id
		public  int getItemCountCount () { return 3; }
		/// <summary>
		/// Valid indexes are 0 to 2. Any other index returns -1, the same sentinel GetItemIDbyIndex
		/// uses.
		/// </summary>
		public int GetItemCountbyIndex  (int idx) {  if (idx >= 0 && idx < 3 ) { return m_ItemCount[idx]; } return -1; }
		public  int getItemIDCount () { return 3; }
		public int GetItemIDbyIndex  (int idx) {  if (idx >= 0 && idx < 3 ) { return m_ItemID[idx]; } return -1; }
		public  float SilverCoinFactor { get { return m_SilverCoinFactor;}} // 银币系数
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_ActivityMisBonus.GetInstanceFile(), new SerializableTable(Tab_ActivityMisBonus.SerializableTable),_tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_ActivityMisBonus.GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// Exactly 11 fields are required (ID_DROPLISTID = 10, so MAX_RECORD is 11). Column 1
			// is left unread.
			if(valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",Tab_ActivityMisBonus.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			Tab_ActivityMisBonus newData = new Tab_ActivityMisBonus();
			newData.m_DroplistId =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisBonus._ID.ID_DROPLISTID]));
			// The two factors go through ConvertToSingle rather than ConvertToInt32, so these
			// columns can carry fractional values.
			newData.m_ExpFactor =( TableManager.ConvertToSingle(valuesList[(int)Tab_ActivityMisBonus._ID.ID_EXPFACTOR]));
			newData.m_Id =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisBonus._ID.ID_ID]));
			// Item pairs alternate in the file, id then count, at columns 4/5, 6/7 and 8/9. Here
			// they are split into two parallel arrays.
			newData.m_ItemCount[0] =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisBonus._ID.ID_ITEMCOUNT1]));
			newData.m_ItemCount[1] =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisBonus._ID.ID_ITEMCOUNT2]));
			newData.m_ItemCount[2] =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisBonus._ID.ID_ITEMCOUNT3]));
			newData.m_ItemID[0] =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisBonus._ID.ID_ITEMID1]));
			newData.m_ItemID[1] =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisBonus._ID.ID_ITEMID2]));
			newData.m_ItemID[2] =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisBonus._ID.ID_ITEMID3]));
			newData.m_SilverCoinFactor =( TableManager.ConvertToSingle(valuesList[(int)Tab_ActivityMisBonus._ID.ID_SILVERCOINFACTOR]));
			// Rows with the same key are appended in file order and do not overwrite earlier ones.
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
			ID_ID	= 0, 		// 题库Id
			ID_EXPFACTOR	= 2, 		// 经验系数
			ID_SILVERCOINFACTOR	= 3, 		// 银币系数
			ID_ITEMID1	= 4, 		// 物品<SPECIAL_STRING>
			ID_ITEMCOUNT1	= 5, 		// 物品<SPECIAL_STRING>
			ID_ITEMID2	= 6, 		// 物品<SPECIAL_STRING>
			ID_ITEMCOUNT2	= 7, 		// 物品<SPECIAL_STRING>
			ID_ITEMID3	= 8, 		// 物品<SPECIAL_STRING>
			ID_ITEMCOUNT3	= 9, 		// 物品<SPECIAL_STRING>
			ID_DROPLISTID	= 10, 		// 掉落表ID
			MAX_RECORD,
		}
	}
}
