/*
 * Turns each row of the achievement table file into a Tab_Achievement that holds an id and a
 * description text. LoadTable gives the file path and SerializableTable to
 * TableManager.ReaderPList, which calls SerializableTable once for each row with the split fields
 * and a key. Each parsed object is appended to the list stored under that key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_Achievement
	{
		#region CONST DATA UNITY_MEMBER
		private string m_Content; // 成就描述
		private int m_Id = 0; // 成就Id
		#endregion // CONST DATA UNITY_MEMBER
		#region TABLE FILE PATH

		private const string TAB_FILE_DATA = (@"Table/Achievement.txt");
		#endregion // TABLE FILE PATH

		#region PRIVATE MEMBER VARIANT

		#endregion // PRIVATE MEMBER VARIANT

		#region PUBLIC MEMBER FUNCTION
		public Tab_Achievement()
		{
		}
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
								public  string Content { get { return m_Content;}} // 成就描述
		public  int Id { get { return m_Id;}} // 成就Id
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_Achievement.GetInstanceFile(), new SerializableTable(Tab_Achievement.SerializableTable),_tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_Achievement.GetInstanceFile());
			}
			return true;
		}
		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// Each row must have exactly MAX_RECORD fields, which is 3 here (ID_CONTENT is 2, plus
			// one). Column 1 has no enum entry and is never read.
			if(valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",Tab_Achievement.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_Achievement newData = new Tab_Achievement();
			newData.m_Content = (valuesList[(int)Tab_Achievement._ID.ID_CONTENT]);
			newData.m_Id =( TableManager.ConvertToInt32(valuesList[(int)Tab_Achievement._ID.ID_ID]));
			// Rows that share a key are kept in file order in one list; a later row does not
			// replace an earlier one.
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
			ID_ID	= 0, 		// 测试
			ID_CONTENT	= 2, 		// 测试
			MAX_RECORD,
		}
	}
}
