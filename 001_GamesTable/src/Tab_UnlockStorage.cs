/*
 * Reads the storage-unlock cost table into a dictionary of lists, one read-only record per row
 * with a required level and two currency amounts. LoadTable drives TableManager.ReaderPList with
 * SerializableTable as its per-row callback. Each callback checks the width, converts the columns
 * to int and appends to the list under the given key. The column layout is the same as in
 * Tab_UnlockBackPack.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_UnlockStorage
{
		const string TAB_FILE_DATA  = "Table/UnlockStorage.txt";

		int m_GoldCoinNum;
		int m_Id;
		int m_RequireLevel;
		int m_YuanBaoNum;

		/// <summary>
		/// 对象数据字段列表
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			/// <summary>
			/// Numbering goes on at 2 after the id, so column 1 is never read.
			/// </summary>
			ID_REQUIRELEVEL = 2,
			ID_GOLDCOINNUM,
			ID_YUANBAONUM,
			/// <summary>
			/// Value 5: the exact number of values every row must have.
			/// </summary>
			MAX_RECORD,
		}


		public Tab_UnlockStorage()
		{

		}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		///解锁格子所需铜钱数量
		public int GoldCoinNum
		{
			get { return m_GoldCoinNum; }
		}



		public int Id
		{
			get { return m_Id; }
		}



		///解锁格子所需玩家等级
		public int RequireLevel
		{
			get { return m_RequireLevel; }
		}



		///解锁格子所需元宝数量
		public int YuanBaoNum
		{
			get { return m_YuanBaoNum; }
		}


	/// <summary>
	/// 载入表缓存数据
	/// </summary>
	/// <param name="_tab">数据缓存hash对象</param>
	/// <returns>true-成功</returns>
	public static bool LoadTable(Dictionary<int, List<object>> _tab)
	{
		// A reader failure becomes an exception, never a false return.
		if (!TableManager.ReaderPList (GetInstanceFile(), SerializableTable, _tab))
			throw(TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

		return true;	
	}

	/// <summary>
	/// 表字段解析缓存,由Load函数回调
	/// </summary>
	public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
	{
		if ( valuesList.Length != (int)Tab_UnlockStorage._ID.MAX_RECORD ) {
			throw(TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_UnlockStorage._ID.MAX_RECORD, valuesList.Length));
		}
		
			Tab_UnlockStorage temp = new Tab_UnlockStorage();

			temp.m_GoldCoinNum		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UnlockStorage._ID.ID_GOLDCOINNUM]);
			temp.m_Id		                =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UnlockStorage._ID.ID_ID]);
			temp.m_RequireLevel		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UnlockStorage._ID.ID_REQUIRELEVEL]);
			temp.m_YuanBaoNum		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_UnlockStorage._ID.ID_YUANBAONUM]);

		// A second row with the same key is appended, not rejected or overwritten.
		if(_hash.ContainsKey(skey)){
			List<object>tempList = (List<object>)_hash[skey];
			tempList.Add(temp);
		}else{
			List<object>tempList = new List<object>();
			tempList.Add(temp);
			_hash.Add(skey, tempList);		
		}
	}
	};

}
