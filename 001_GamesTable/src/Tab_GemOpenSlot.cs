/*
 * Reads Table/GemOpenSlot.txt into Tab_GemOpenSlot records holding an id, an item id and a coin
 * amount, grouped by key in the caller's dictionary. LoadTable passes SerializableTable to
 * TableManager.ReaderPList and throws if that fails. SerializableTable requires 4 values per row
 * and converts columns 0, 2 and 3.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_GemOpenSlot
	{
		/// <summary>
		/// Column 1 is never read, and only MAX_RECORD is used, in the error message.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_ITEMID = 2,
			ID_SCOINNUM = 3,
			MAX_RECORD = 4,
		}

		private const String TAB_FILE_DATA = "Table/GemOpenSlot.txt";
		private Int32 m_Id;
		private Int32 m_ItemId;
		private Int32 m_SCoinNum;
		public Tab_GemOpenSlot()
		{
		}

		public static String GetInstanceFile()
		{
			return Tab_GemOpenSlot.TAB_FILE_DATA;
		}

		public Int32 Id
		{
			get
			{
				return this.m_Id;
			}
		}

		public Int32 ItemId
		{
			get
			{
				return this.m_ItemId;
			}
		}

		public Int32 SCoinNum
		{
			get
			{
				return this.m_SCoinNum;
			}
		}

		public static Boolean LoadTable(Dictionary<Int32, List<Object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_GemOpenSlot.GetInstanceFile(), Tab_GemOpenSlot.SerializableTable, _tab))
			{
				 throw TableException.ErrorReader("Load File{0} Fail!!!", new object[]
				{
					Tab_GemOpenSlot.GetInstanceFile()
				});
			}
			return true;
		}

		public static void SerializableTable(String[] valuesList, Int32 skey, Dictionary<Int32, List<Object>> _hash)
		{
			// Any row length other than 4 throws before a record is built.
			if (valuesList.Length != 4)
			{
				 throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[]
				{
					Tab_GemOpenSlot.GetInstanceFile(),
					Tab_GemOpenSlot._ID.MAX_RECORD,
					valuesList.Length
				});
			}
			Tab_GemOpenSlot tab_GemOpenSlot = new Tab_GemOpenSlot();
			tab_GemOpenSlot.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			tab_GemOpenSlot.m_ItemId = TableManager.ConvertToInt32(valuesList[2]);
			tab_GemOpenSlot.m_SCoinNum = TableManager.ConvertToInt32(valuesList[3]);
			// Rows with the same skey are appended to one list, not overwritten.
			if (_hash.ContainsKey(skey))
			{
				List<Object> list = _hash[skey];
				list.Add(tab_GemOpenSlot);
			}
			else
			{
				List<Object> list2 = new List<Object>();
				list2.Add(tab_GemOpenSlot);
				_hash.Add(skey, list2);
			}
		}
	}
}
