/*
 * Loads Table/GemOpConsume.txt into Tab_GemOpConsume records, each holding an id and two integer
 * amounts, grouped by key in the caller's dictionary. LoadTable passes SerializableTable to
 * TableManager.ReaderPList and throws if the read fails. SerializableTable requires exactly 4
 * values and converts columns 0, 2 and 3.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_GemOpConsume
	{
		/// <summary>
		/// Column 1 has no constant and is never read; MAX_RECORD only appears in the length error
		/// message.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_PUTSCOIN = 2,
			ID_TAKESCOIN = 3,
			MAX_RECORD = 4,
		}

		private const String TAB_FILE_DATA = "Table/GemOpConsume.txt";
		private Int32 m_Id;
		private Int32 m_PutSCoin;
		private Int32 m_TakeSCoin;
		public Tab_GemOpConsume()
		{
		}

		public static String GetInstanceFile()
		{
			return Tab_GemOpConsume.TAB_FILE_DATA;
		}

		public Int32 Id
		{
			get
			{
				return this.m_Id;
			}
		}

		public Int32 PutSCoin
		{
			get
			{
				return this.m_PutSCoin;
			}
		}

		public Int32 TakeSCoin
		{
			get
			{
				return this.m_TakeSCoin;
			}
		}

		/// <summary>
		/// Either returns true or throws the exception from TableException.ErrorReader naming the
		/// file.
		/// </summary>
		public static Boolean LoadTable(Dictionary<Int32, List<Object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_GemOpConsume.GetInstanceFile(), Tab_GemOpConsume.SerializableTable, _tab))
			{
				 throw TableException.ErrorReader("Load File{0} Fail!!!", new object[]
				{
					Tab_GemOpConsume.GetInstanceFile()
				});
			}
			return true;
		}

		public static void SerializableTable(String[] valuesList, Int32 skey, Dictionary<Int32, List<Object>> _hash)
		{
			// The literal 4 matches MAX_RECORD; a mismatched row throws before any record is
			// created.
			if (valuesList.Length != 4)
			{
				 throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[]
				{
					Tab_GemOpConsume.GetInstanceFile(),
					Tab_GemOpConsume._ID.MAX_RECORD,
					valuesList.Length
				});
			}
			Tab_GemOpConsume tab_GemOpConsume = new Tab_GemOpConsume();
			tab_GemOpConsume.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			tab_GemOpConsume.m_PutSCoin = TableManager.ConvertToInt32(valuesList[2]);
			tab_GemOpConsume.m_TakeSCoin = TableManager.ConvertToInt32(valuesList[3]);
			// The first row for a key creates its list, and later rows with the same key are
			// appended, so none is lost.
			if (_hash.ContainsKey(skey))
			{
				List<Object> list = _hash[skey];
				list.Add(tab_GemOpConsume);
			}
			else
			{
				List<Object> list2 = new List<Object>();
				list2.Add(tab_GemOpConsume);
				_hash.Add(skey, list2);
			}
		}
	}
}
