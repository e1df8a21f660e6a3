/*
 * Turns each text row of the box-key table into a Tab_OpenBoxKey record and files it in a
 * dictionary of lists keyed by integer. A record holds an id, box data id, description, display
 * sort value and purchase keywords. LoadTable passes the path and SerializableTable to
 * TableManager.ReaderPList, and SerializableTable builds one record from one row.
 */
using System.Collections.Generic;
using System;
using System.Security.Cryptography;
using System.IO;


namespace Games.Table
{
	/// <summary>
	/// **A file of Tab_OpenBoxKey, OpenBoxKey表
	/// </summary>

	[System.Serializable]
	public class Tab_OpenBoxKey 
	{
		//正常Index的起始值， INVLAID_INDEX：表示无效的index
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID,// id
			/// <summary>
			/// Starting at 2 skips column 1: the box id is in 2, the description in 3, the sort
			/// value in 4 and the keywords in 5, so MAX_RECORD is 6.
			/// </summary>
			ID_BOXDATAID = 2,// 开宝箱的DataID
			ID_BOXDESC,// 宝箱描述
			ID_SHOWSORT,// 开宝箱弹出窗口中的排序
			ID_BUYKEYWORDS,// tips链接触发器（用来输入购买钥匙的Keywords）
			MAX_RECORD
		}
	    // index define		
		const string TAB_FILE_DATA              = "Table/OpenBoxKey.txt";

        // public member data
        // id
		public int Id
		{
			get {return m_Id;}
		}
		// 开宝箱的DataID
		public int BoxDataId
		{
			get {return m_BoxDataId;}
		}
		// 宝箱描述
		public string BoxDesc
		{
			get {return m_BoxDesc;}
		}
		// 开宝箱弹出窗口中的排序
		public int ShowSort
		{
			get {return m_ShowSort;}
		}
		// tips链接触发器（用来输入购买钥匙的Keywords）
		public string BuyKeywords
		{
			get {return m_BuyKeywords;}
		}

        // private data
        // id
		private int m_Id;
		// 开宝箱的DataID
		private int m_BoxDataId;
		// 宝箱描述
		private string m_BoxDesc;
		// 开宝箱弹出窗口中的排序
		private int m_ShowSort;
		// tips链接触发器（用来输入购买钥匙的Keywords）
		private string m_BuyKeywords;

        // functions
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// Returns true or throws a TableException; it never returns false.
        /// </summary>
        public static bool LoadTable(	Dictionary<int, System.Collections.Generic.List<object>> _tab )
        {
			if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}

			return true;
        }

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, System.Collections.Generic.List<object>> _hash)
		{
			// Only rows of exactly 6 columns are accepted.
			if(valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				                                 GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			// The three numeric fields go through TableManager.ConvertToInt32, while BoxDesc and
			// BuyKeywords keep the column text as is.
			Tab_OpenBoxKey newData = new Tab_OpenBoxKey();
			newData.m_BoxDataId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BOXDATAID]);
			newData.m_BoxDesc = valuesList[(int)_ID.ID_BOXDESC];
			newData.m_BuyKeywords = valuesList[(int)_ID.ID_BUYKEYWORDS];
			newData.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			newData.m_ShowSort = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOWSORT]);

			// A repeated skey appends to the existing list instead of replacing it.
			if(_hash.ContainsKey(skey))
			{
				System.Collections.Generic.List<object> list = _hash[skey];
				list.Add(newData);
			}
			else
			{
				System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
				list.Add(newData);
				_hash.Add(skey, list);
			}
		}
	}
}
