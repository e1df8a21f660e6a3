/*
 * Reads the rows of Table/GemCompound.txt into Tab_GemCompound records of four integers and groups
 * them by key in the caller's dictionary. LoadTable passes SerializableTable to
 * TableManager.ReaderPList and throws if the read fails. SerializableTable checks that the row
 * holds exactly 5 values, converts columns 0, 2, 3 and 4, and appends the record to the list under
 * skey.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_GemCompound
	{
		/// <summary>
		/// Column positions for a row. Index 1 has no constant and is never read, and only
		/// MAX_RECORD is used, in the length error message.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_PRODUCTID = 2,
			ID_NEEDNUM = 3,
			ID_NEEDSCOIN = 4,
			MAX_RECORD = 5,
		}

		private const String TAB_FILE_DATA = "Table/GemCompound.txt";
		private Int32 m_Id;
		private Int32 m_NeedNum;
		private Int32 m_NeedSCoin;
		private Int32 m_ProductId;
		public Tab_GemCompound()
		{
		}

		public static String GetInstanceFile()
		{
			return Tab_GemCompound.TAB_FILE_DATA;
		}

		public Int32 Id
		{
			get
			{
				return this.m_Id;
			}
		}

		public Int32 NeedNum
		{
			get
			{
				return this.m_NeedNum;
			}
		}

		public Int32 NeedSCoin
		{
			get
			{
				return this.m_NeedSCoin;
			}
		}

		public Int32 ProductId
		{
			get
			{
				return this.m_ProductId;
			}
		}

		/// <summary>
		/// Returns true or throws; failure is never reported by returning false.
		/// </summary>
		public static Boolean LoadTable(Dictionary<Int32, List<Object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_GemCompound.GetInstanceFile(), Tab_GemCompound.SerializableTable, _tab))
			{
				 throw TableException.ErrorReader("Load File{0} Fail!!!", new object[]
				{
					Tab_GemCompound.GetInstanceFile()
				});
			}
			return true;
		}

		public static void SerializableTable(String[] valuesList, Int32 skey, Dictionary<Int32, List<Object>> _hash)
		{
			// The literal 5 must stay equal to MAX_RECORD. A row of any other length throws and
			// adds nothing to _hash.
			if (valuesList.Length != 5)
			{
				 throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[]
				{
					Tab_GemCompound.GetInstanceFile(),
					Tab_GemCompound._ID.MAX_RECORD,
					valuesList.Length
				});
			}
			Tab_GemCompound tab_GemCompound = new Tab_GemCompound();
			tab_GemCompound.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			tab_GemCompound.m_NeedNum = TableManager.ConvertToInt32(valuesList[3]);
			tab_GemCompound.m_NeedSCoin = TableManager.ConvertToInt32(valuesList[4]);
			tab_GemCompound.m_ProductId = TableManager.ConvertToInt32(valuesList[2]);
			// Rows with a duplicate key build up in one list in call order instead of replacing
			// earlier rows.
			if (_hash.ContainsKey(skey))
			{
				List<Object> list = _hash[skey];
				list.Add(tab_GemCompound);
			}
			else
			{
				List<Object> list2 = new List<Object>();
				list2.Add(tab_GemCompound);
				_hash.Add(skey, list2);
			}
		}
	}
}
