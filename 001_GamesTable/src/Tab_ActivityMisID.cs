/*
 * Parses the question pool table into Tab_ActivityMisID rows. Each row has a pool id, a sub-type,
 * a ProLimit value, a minimum and a maximum level, a weight and a question id. LoadTable has
 * TableManager.ReaderPList read the file and call SerializableTable for each row.
 * SerializableTable appends the parsed object to the list under the key the reader supplies, so
 * one key can gather many question rows.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_ActivityMisID
	{
		#region CONST DATA UNITY_MEMBER
		private int m_Id = 0; // 题库Id
		private int m_MaxLevel = 0; // 最大等级
		private int m_MiniLevel = 0; // 最小等级
		private int m_MisID = 0; // 问题ID
		/// <summary>
		/// Read from column 3 and exposed unchanged through ProLimit.
		/// </summary>
		private int m_ProLimit = 0;
		private int m_RandType = 0; // 子题种类
		private int m_Weight = 0; // 权重
		#endregion // CONST DATA UNITY_MEMBER
		#region TABLE FILE PATH

		private const string TAB_FILE_DATA = (@"Table/ActivityMisID.txt");
		#endregion // TABLE FILE PATH

		#region PRIVATE MEMBER VARIANT

		#endregion // PRIVATE MEMBER VARIANT

		#region PUBLIC MEMBER FUNCTION
		public Tab_ActivityMisID()
		{
		}
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
								public  int Id { get { return m_Id;}} // 题库Id
		public  int MaxLevel { get { return m_MaxLevel;}} // 最大等级
		public  int MiniLevel { get { return m_MiniLevel;}} // 最小等级
		public  int MisID { get { return m_MisID;}} // 问题ID
		public  int ProLimit { get { return m_ProLimit;}}
		public  int RandType { get { return m_RandType;}} // 子题种类
		public  int Weight { get { return m_Weight;}} // 权重
		/// <summary>
		/// Returns true or throws TableException; a false result from ReaderPList never reaches the
		/// caller.
		/// </summary>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_ActivityMisID.GetInstanceFile(), new SerializableTable(Tab_ActivityMisID.SerializableTable),_tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", Tab_ActivityMisID.GetInstanceFile());
			}
			return true;
		}
		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// The row must have exactly 8 fields, since ID_MISID is 7. Column 1 has no enum member
			// and is skipped.
			if(valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",Tab_ActivityMisID.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_ActivityMisID newData = new Tab_ActivityMisID();
			newData.m_Id =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisID._ID.ID_ID]));
			// MaxLevel and MiniLevel are stored as read; nothing here checks that the minimum is
			// at most the maximum.
			newData.m_MaxLevel =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisID._ID.ID_MAXLEVEL]));
			newData.m_MiniLevel =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisID._ID.ID_MINILEVEL]));
			newData.m_MisID =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisID._ID.ID_MISID]));
			newData.m_ProLimit =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisID._ID.ID_PROLIMIT]));
			newData.m_RandType =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisID._ID.ID_RANDTYPE]));
			newData.m_Weight =( TableManager.ConvertToInt32(valuesList[(int)Tab_ActivityMisID._ID.ID_WEIGHT]));
			// Each new row under an existing key is appended, which keeps file order within that
			// key's list.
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
			ID_RANDTYPE	= 2, 		// 子题种类
			ID_PROLIMIT	= 3,
			ID_MINILEVEL	= 4, 		// 最小等级
			ID_MAXLEVEL	= 5, 		// 最大等级
			ID_WEIGHT	= 6, 		// 权重
			ID_MISID	= 7, 		// 问题ID
			MAX_RECORD,
		}
	}
}
