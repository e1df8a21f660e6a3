/*
 * Parses activity descriptions into Tab_ActivityInfo objects. Each holds an id, a cycle type,
 * image names for the large content picture and for an icon, a tab page, and display grade, team
 * and sort values. It also holds two paired drop entries, each an image name and a drop id.
 * LoadTable routes the table file through TableManager.ReaderPList with SerializableTable as the
 * per-row callback, and each row's object is appended to the list under the reader's key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_ActivityInfo
	{
		#region CONST DATA UNITY_MEMBER
		/// <summary>
		/// Two fixed slots filled from columns 5 and 7. The array length of 2 matches the
		/// hard-coded bounds in getDropDicCount and GetDropDicbyIndex.
		/// </summary>
		private int[] m_DropDic = new int[2]; // 掉落图1相关掉落ID<SPECIAL_STRING>
		/// <summary>
		/// Two image names read from columns 4 and 6, each paired with the drop id at the same
		/// index in m_DropDic.
		/// </summary>
		private string[] m_DropImage = new string[2]; // 掉落图1<SPECIAL_STRING>
		private string m_BGImage; // 活动内容大图
		private int m_Id = 0; // 模板ID，数据库ID
		private string m_NotAtTimePic; // 非固定时间图标
		private int m_Page = 0; // 归属1级标签页
		private int m_ShowGrade = 0; // 显示级别限制，用于判断活动数据是否在服务端或客户端显示
		private int m_ShowSort = 0; // 排序
		private int m_ShowTeam = 0; // 显示组队
		private int m_Type = 0; // 周期类型
		#endregion // CONST DATA UNITY_MEMBER
		#region TABLE FILE PATH

		private const string TAB_FILE_DATA = (@"Table/ActivityInfo.txt");
		#endregion // TABLE FILE PATH

		#region PRIVATE MEMBER VARIANT

		#endregion // PRIVATE MEMBER VARIANT

		#region PUBLIC MEMBER FUNCTION
		public Tab_ActivityInfo()
		{
		}
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
								public  string BGImage { get { return m_BGImage;}} // 活动内容大图
		public  int getDropDicCount () { return 2; }
		/// <summary>
		/// Indexes outside 0..1 return -1 rather than throwing; index 2, for example, yields -1.
		/// </summary>
		public int GetDropDicbyIndex  (int idx) {  if (idx >= 0 && idx < 2 ) { return m_DropDic[idx]; } return -1; }
		public  int getDropImageCount () { return 2; }
		/// <summary>
		/// Outside 0..1 this returns string.Empty. Inside that range it returns whatever the row
		/// held, which can be an empty field.
		/// </summary>
		public  string  GetDropImagebyIndex	(int idx) {  if (idx >= 0 && idx < 2 ) { return m_DropImage[idx]; }  return string.Empty; }
		public  int Id { get { return m_Id;}} // 模板ID，数据库ID
		public  string NotAtTimePic { get { return m_NotAtTimePic;}} // 非固定时间图标
		public  int Page { get { return m_Page;}} // 归属1级标签页
		public  int ShowGrade { get { return m_ShowGrade;}} // 显示级别限制，用于判断活动数据是否在服务端或客户端显示
		public  int ShowSort { get { return m_ShowSort;}} // 排序
		public  int ShowTeam { get { return m_ShowTeam;}} // 显示组队
		public  int Type { get { return m_Type;}} // 周期类型
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_ActivityInfo.GetInstanceFile(), new SerializableTable(Tab_ActivityInfo.SerializableTable),_tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_ActivityInfo.GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// The row needs exactly 13 fields, because MAX_RECORD comes after ID_NOTATTIMEPIC =
			// 12. Column 1 is not mapped and never read.
			if(valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",Tab_ActivityInfo.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			Tab_ActivityInfo newData = new Tab_ActivityInfo();
			newData.m_BGImage = (valuesList[(int)Tab_ActivityInfo._ID.ID_BGIMAGE]);
			// The drop pairs interleave in the file: image 1 at column 4, id 1 at 5, image 2 at 6
			// and id 2 at 7.
			newData.m_DropDic[0] =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityInfo._ID.ID_DROPDIC1]));
			newData.m_DropDic[1] =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityInfo._ID.ID_DROPDIC2]));
			newData.m_DropImage[0] = (valuesList[(int)Tab_ActivityInfo._ID.ID_DROPIMAGE1]);
			newData.m_DropImage[1] = (valuesList[(int)Tab_ActivityInfo._ID.ID_DROPIMAGE2]);
			newData.m_Id =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityInfo._ID.ID_ID]));
			newData.m_NotAtTimePic = (valuesList[(int)Tab_ActivityInfo._ID.ID_NOTATTIMEPIC]);
			newData.m_Page =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityInfo._ID.ID_PAGE]));
			newData.m_ShowGrade =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityInfo._ID.ID_SHOWGRADE]));
			newData.m_ShowSort =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityInfo._ID.ID_SHOWSORT]));
			newData.m_ShowTeam =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityInfo._ID.ID_SHOWTEAM]));
			newData.m_Type =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityInfo._ID.ID_TYPE]));
			// Rows with the same key accumulate in one list in file order.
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
			ID_ID	= 0, 		// 模板ID，数据库ID
			ID_TYPE	= 2, 		// 周期类型
			ID_BGIMAGE	= 3, 		// 活动内容大图
			ID_DROPIMAGE1	= 4, 		// 掉落图1<SPECIAL_STRING>
			ID_DROPDIC1	= 5, 		// 掉落图1相关掉落ID<SPECIAL_STRING>
			ID_DROPIMAGE2	= 6, 		// 掉落图1<SPECIAL_STRING>
			ID_DROPDIC2	= 7, 		// 掉落图1相关掉落ID<SPECIAL_STRING>
			ID_PAGE	= 8, 		// 归属1级标签页
			ID_SHOWGRADE	= 9, 		// 显示级别限制，用于判断活动数据是否在服务端或客户端显示
			ID_SHOWTEAM	= 10, 		// 显示组队
			ID_SHOWSORT	= 11, 		// 排序
			ID_NOTATTIMEPIC	= 12, 		// 非固定时间图标
			MAX_RECORD,
		}
	}
}
