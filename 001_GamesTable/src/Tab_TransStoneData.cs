/*
 * Turns each row of a text table into a read-only stone record holding display and lookup values,
 * and files it in a dictionary the caller supplies. LoadTable gives the file path and
 * SerializableTable to TableManager.ReaderPList, which calls SerializableTable with each row's
 * split values and a key. SerializableTable checks the value count against the _ID layout, fills a
 * new instance's private fields and appends it to the list stored under that key. After loading,
 * values can only be read through get-only properties.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_TransStoneData
{
		/// <summary>
		/// Path handed to TableManager.ReaderPList and repeated in both error messages.
		/// </summary>
		const string TAB_FILE_DATA  = "Table/TransStoneData.txt";

		string m_Atlas;
		string m_BuyKeywords;
		int m_FakeObjId;
		string m_GetDesc;
		string m_Icon;
		int m_Id;
		int m_IsSell;
		int m_MountModelId;
		string m_Name;
		int m_ShowSort;
		int m_VisualId;
		int m_VisualSex;

		/// <summary>
		/// 对象数据字段列表
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			/// <summary>
			/// Column 1 is skipped: numbering jumps from 0 to 2, so that column is never read, yet
			/// it still counts toward the required value total.
			/// </summary>
			ID_VISUALID = 2,
			ID_VISUALSEX,
			ID_FAKEOBJID,
			ID_NAME,
			ID_ATLAS,
			ID_ICON,
			ID_GETDESC,
			ID_SHOWSORT,
			ID_MOUNTMODELID,
			ID_BUYKEYWORDS,
			ID_ISSELL,
			/// <summary>
			/// Equals the required value count: ID_ISSELL is 12, so every row must split into
			/// exactly 13 values.
			/// </summary>
			MAX_RECORD,
		}


		public Tab_TransStoneData()
		{

		}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		///图集名
		public string Atlas
		{
			get { return m_Atlas; }
		}



		///购买关键词
		public string BuyKeywords
		{
			get { return m_BuyKeywords; }
		}



		///雕像Id
		public int FakeObjId
		{
			get { return m_FakeObjId; }
		}



		///获取方式描述
		public string GetDesc
		{
			get { return m_GetDesc; }
		}



		///图标
		public string Icon
		{
			get { return m_Icon; }
		}



		///珠宝ID
		public int Id
		{
			get { return m_Id; }
		}



		///能否通过出售气魄丹获得
		public int IsSell
		{
			get { return m_IsSell; }
		}



		///坐骑模型ID
		public int MountModelId
		{
			get { return m_MountModelId; }
		}



		///名字
		public string Name
		{
			get { return m_Name; }
		}



		///排序（道具进背包界面）
		public int ShowSort
		{
			get { return m_ShowSort; }
		}



		///容貌ID
		public int VisualId
		{
			get { return m_VisualId; }
		}



		///男女性别
		public int VisualSex
		{
			get { return m_VisualSex; }
		}


	/// <summary>
	/// 载入表缓存数据
	/// </summary>
	/// <param name="_tab">数据缓存hash对象</param>
	/// <returns>true-成功</returns>
	public static bool LoadTable(Dictionary<int, List<object>> _tab)
	{
		if (!TableManager.ReaderPList (GetInstanceFile(), SerializableTable, _tab))
			throw(TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

		return true;	
	}

	/// <summary>
	/// 表字段解析缓存,由Load函数回调
	/// </summary>
	public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
	{
		// A row with too few or too many values stops the whole load with an exception instead of
		// being skipped. A new column in the file therefore needs a matching enum entry before
		// MAX_RECORD.
		if ( valuesList.Length != (int)Tab_TransStoneData._ID.MAX_RECORD ) {
			throw(TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_TransStoneData._ID.MAX_RECORD, valuesList.Length));
		}
		
			Tab_TransStoneData temp = new Tab_TransStoneData();

			// Text columns are stored unconverted; numeric ones go through
			// TableManager.ConvertToInt32.
			temp.m_Atlas		            =	     valuesList[(int)Tab_TransStoneData._ID.ID_ATLAS];
			temp.m_BuyKeywords		        =	     valuesList[(int)Tab_TransStoneData._ID.ID_BUYKEYWORDS];
			temp.m_FakeObjId		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_TransStoneData._ID.ID_FAKEOBJID]);
			temp.m_GetDesc		            =	     valuesList[(int)Tab_TransStoneData._ID.ID_GETDESC];
			temp.m_Icon		                =	     valuesList[(int)Tab_TransStoneData._ID.ID_ICON];
			temp.m_Id		                =	     TableManager.ConvertToInt32(valuesList[(int)Tab_TransStoneData._ID.ID_ID]);
			temp.m_IsSell		            =	     TableManager.ConvertToInt32(valuesList[(int)Tab_TransStoneData._ID.ID_ISSELL]);
			temp.m_MountModelId		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_TransStoneData._ID.ID_MOUNTMODELID]);
			temp.m_Name		                =	     valuesList[(int)Tab_TransStoneData._ID.ID_NAME];
			temp.m_ShowSort		            =	     TableManager.ConvertToInt32(valuesList[(int)Tab_TransStoneData._ID.ID_SHOWSORT]);
			temp.m_VisualId		            =	     TableManager.ConvertToInt32(valuesList[(int)Tab_TransStoneData._ID.ID_VISUALID]);
			temp.m_VisualSex		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_TransStoneData._ID.ID_VISUALSEX]);

		// Rows that arrive with the same key are appended to one list in arrival order rather than
		// replacing each other, so one key can map to several records.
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
