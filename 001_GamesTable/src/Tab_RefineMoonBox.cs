/*
 * Turns each RefineMoonBox record into a Tab_RefineMoonBox with an Id, Index, LimitLv, UseCD and a
 * description string. LoadTable hands the file path and the SerializableTable callback to
 * TableManager.ReaderPList. Each callback checks that the record has exactly 6 values, reads
 * columns 0 and 2 to 5, and appends the object to the list under its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_RefineMoonBox
	{
		private const string TAB_FILE_DATA = "Table/RefineMoonBox.txt";
	
		/// <summary>
		/// Column 1 has no entry, so a six-value record is read at indices 0, 2, 3, 4 and 5 only.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0, 	// Id
			ID_LIMITLV = 2, 	// 倒计时要求
			ID_USECD = 3, 	// 使用后倒计时
			ID_INDEX = 4, 	// Index
			ID_DESCSHOW = 5, 	// 说明
			MAX_RECORD = 6,
		}

		private string m_DescShow;
		private int m_Id;
		private int m_Index;
		private int m_LimitLv;
		private int m_UseCD;

		static public string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public string DescShow { get { return m_DescShow; } }
		public int Id { get { return m_Id; } }
		public int Index { get { return m_Index; } }
		public int LimitLv { get { return m_LimitLv; } }
		public int UseCD { get { return m_UseCD; } }

		static public bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		/// <summary>
		/// Builds one object per record and throws on any count other than 6. DescShow keeps the
		/// string from column 5 exactly as given, while the other four values pass through
		/// ConvertToInt32.
		/// </summary>
		static public void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{

			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
				GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			
			Tab_RefineMoonBox kData = new Tab_RefineMoonBox();

			//@ Data

			kData.m_DescShow = valuesList[(int)_ID.ID_DESCSHOW]; 
			// Fields are read by enum index, so the order of these assignments does not matter.
			kData.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]); 
			kData.m_Index = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INDEX]); 
			kData.m_LimitLv = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LIMITLV]); 
			kData.m_UseCD = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_USECD]); 
			
			// A repeated key does not replace the earlier entry; each object is appended to that
			// key's list in call order.
			if (_hash.ContainsKey(skey))
			{
				List<object> kList = _hash[skey];
				kList.Add(kData);
			}
			else
			{
				List<object> kList = new List<object>();
				kList.Add(kData);
				_hash.Add(skey, kList);
			}
		}
	}
}
