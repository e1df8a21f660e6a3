/*
 * Parses the activeness table rows into Tab_ActivenessInfo objects that carry an id, the points
 * granted per completion and the cap on points that can be obtained. Rows come in through
 * TableManager.ReaderPList, which LoadTable points at SerializableTable. Each row becomes one
 * object appended under the key the reader supplies.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_ActivenessInfo
	{
		#region CONST DATA UNITY_MEMBER
		private int m_Id = 0; // 解锁条件ID
		private int m_MaxTimes = 0; // 可获取最大活跃度
		private int m_ValueEachTime = 0; // 单次可获得活跃度
		#endregion // CONST DATA UNITY_MEMBER
		#region TABLE FILE PATH

		private const string TAB_FILE_DATA = (@"Table/ActivenessInfo.txt");
		#endregion // TABLE FILE PATH

		#region PRIVATE MEMBER VARIANT

		#endregion // PRIVATE MEMBER VARIANT

		#region PUBLIC MEMBER FUNCTION
		public Tab_ActivenessInfo()
		{
		}
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
								public  int Id { get { return m_Id;}} // 解锁条件ID
		public  int MaxTimes { get { return m_MaxTimes;}} // 可获取最大活跃度
		public  int ValueEachTime { get { return m_ValueEachTime;}} // 单次可获得活跃度
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// There is no path that returns false: if ReaderPList reports failure, the method
			// throws TableException, so callers only ever see true.
			if (!TableManager.ReaderPList(Tab_ActivenessInfo.GetInstanceFile(), new SerializableTable(Tab_ActivenessInfo.SerializableTable),_tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_ActivenessInfo.GetInstanceFile());
			}
			return true;
		}
		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// The field count must equal MAX_RECORD, which is 4 here (ID_MAXTIMES is 3, plus one),
			// so a row of 3 or 5 fields throws. Column 1 is skipped, and columns 2 and 3 hold the
			// per-time value and the maximum, in that order.
			if(valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",Tab_ActivenessInfo.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_ActivenessInfo newData = new Tab_ActivenessInfo();
			newData.m_Id =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivenessInfo._ID.ID_ID]));
			newData.m_MaxTimes =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivenessInfo._ID.ID_MAXTIMES]));
			newData.m_ValueEachTime =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivenessInfo._ID.ID_VALUEEACHTIME]));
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
			ID_ID	= 0, 		// 解锁条件ID
			ID_VALUEEACHTIME	= 2, 		// 单次可获得活跃度
			ID_MAXTIMES	= 3, 		// 可获取最大活跃度
			MAX_RECORD,
		}
	}
}
