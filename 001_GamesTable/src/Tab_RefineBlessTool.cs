/*
 * Holds one row of Table/RefineBlessTool.txt: a type, a numeric parameter, a limit level and a
 * display text. LoadTable hands SerializableTable to TableManager.ReaderPList as the row callback
 * along with the caller's dictionary. Each accepted row becomes one Tab_RefineBlessTool appended
 * to the list for its key. Any read or field-count failure is raised as a TableException instead
 * of being reported through the return value.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_RefineBlessTool 
	{
		private const string TAB_FILE_DATA = "Table/RefineBlessTool.txt";

		public static string GetInstanceFile()
		{ 
			return TAB_FILE_DATA; 
		}

		/// <summary>
		/// A row needs exactly 6 fields; field 1 is not read, and the description sits last at 5.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_TYPE = 2,
			ID_PARAM = 3,
			ID_LIMITLEVEL = 4,
			ID_DESCSHOW = 5,
			MAX_RECORD = 6,
		}

		// ID
		private int m_Id;
		public int Id
		{
			get{ return m_Id; }
		}

		// 祝福类型
		private int m_Type;
		public int Type
		{
			get{ return m_Type; }
		}

		// 参数
		private float m_Param;
		public float Param
		{
			get{ return m_Param; }
		}

		// 限制强化位置
		private int m_LimitLevel;
		public int LimitLevel
		{
			get{ return m_LimitLevel; }
		}

		// 描述
		private string m_DescShow;
		public string DescShow
		{
			get{ return m_DescShow; }
		}


		public static bool LoadTable(Dictionary<int,List<object>> _tab)
		{
			if (TableManager.ReaderPList(GetInstanceFile(),new SerializableTable(SerializableTable),_tab) == false)
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!",GetInstanceFile());				
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList,int skey,Dictionary<int,List<object>> _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			}

			Tab_RefineBlessTool t = new Tab_RefineBlessTool();

			// Each assignment writes a separate field, so their order does not matter; the
			// description is stored as raw text.
			t.m_DescShow = valuesList[(int)_ID.ID_DESCSHOW];
			t.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			t.m_LimitLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LIMITLEVEL]);
			// Param is the only fractional value in this row and is parsed with ConvertToSingle;
			// the other numbers are parsed as integers.
			t.m_Param = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_PARAM]);
			t.m_Type = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE]);

			if (_hash.ContainsKey(skey))
			{
				List<object> l = _hash[skey];
				l.Add(t);
			}
			else
			{
				List<object> l = new List<object>();
				l.Add(t);
				_hash.Add(skey,l);
			}
		}
	}
}
