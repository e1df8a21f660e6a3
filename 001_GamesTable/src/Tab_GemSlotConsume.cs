/*
 * Reads Table/GemSlotConsume.txt into Tab_GemSlotConsume records of an id and an item count,
 * grouped by key in the caller's dictionary. LoadTable passes SerializableTable to
 * TableManager.ReaderPList and throws if it fails. SerializableTable needs exactly 3 values and
 * converts columns 0 and 2.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_GemSlotConsume
	{
		/// <summary>
		/// Column 1 has no constant and is not read.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_CONSUMEITEMCOUNT = 2,
			MAX_RECORD = 3,
		}

		private const String TAB_FILE_DATA = "Table/GemSlotConsume.txt";
		private Int32 m_ConsumeItemCount;
		private Int32 m_Id;
		public Tab_GemSlotConsume()
		{
		}

		public static String GetInstanceFile()
		{
			return Tab_GemSlotConsume.TAB_FILE_DATA;
		}

		public Int32 ConsumeItemCount
		{
			get
			{
				return this.m_ConsumeItemCount;
			}
		}

		public Int32 Id
		{
			get
			{
				return this.m_Id;
			}
		}

		public static Boolean LoadTable(Dictionary<Int32, List<Object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_GemSlotConsume.GetInstanceFile(), Tab_GemSlotConsume.SerializableTable, _tab))
			{
				 throw TableException.ErrorReader("Load File{0} Fail!!!", new object[]
				{
					Tab_GemSlotConsume.GetInstanceFile()
				});
			}
			return true;
		}

		public static void SerializableTable(String[] valuesList, Int32 skey, Dictionary<Int32, List<Object>> _hash)
		{
			// The literal 3 must match MAX_RECORD; other row lengths throw.
			if (valuesList.Length != 3)
			{
				 throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[]
				{
					Tab_GemSlotConsume.GetInstanceFile(),
					Tab_GemSlotConsume._ID.MAX_RECORD,
					valuesList.Length
				});
			}
			Tab_GemSlotConsume tab_GemSlotConsume = new Tab_GemSlotConsume();
			tab_GemSlotConsume.m_ConsumeItemCount = TableManager.ConvertToInt32(valuesList[2]);
			tab_GemSlotConsume.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			// Duplicate keys collect all their rows in one list instead of replacing earlier ones.
			if (_hash.ContainsKey(skey))
			{
				List<Object> list = _hash[skey];
				list.Add(tab_GemSlotConsume);
			}
			else
			{
				List<Object> list2 = new List<Object>();
				list2.Add(tab_GemSlotConsume);
				_hash.Add(skey, list2);
			}
		}
	}
}
