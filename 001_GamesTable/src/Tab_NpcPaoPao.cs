/*
 * Turns each text row of the NPC bubble table into a Tab_NpcPaoPao record holding an int Id and
 * three bubble strings, and files it in a dictionary of lists keyed by integer. LoadTable passes
 * the path and SerializableTable to TableManager.ReaderPList, and SerializableTable builds one
 * record from one row.
 */
using System.Collections.Generic;
using System;
using System.Security.Cryptography;
using System.IO;


namespace Games.Table
{
	/// <summary>
	/// **A file of Tab_NpcPaoPao, NPCpaopao表
	/// </summary>

	[System.Serializable]
	public class Tab_NpcPaoPao 
	{
		//正常Index的起始值， INVLAID_INDEX：表示无效的index
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID, // 编号
			/// <summary>
			/// Starting at 2 skips column 1. The three bubble texts sit in columns 2 to 4, so
			/// MAX_RECORD is 5.
			/// </summary>
			ID_PAOPAO1 = 2, // 泡泡框显示一
			ID_PAOPAO2,	// 泡泡框显示二
			ID_PAOPAO3,	// 泡泡框显示三
			MAX_RECORD
		}
	    // index define		
		const string TAB_FILE_DATA              = "Table/NpcPaoPao.txt";

        // public member data
        // 编号
		public int Id
		{
			get {return m_Id;}
		}
		// 泡泡框显示
		private string[] m_PaoPao = new string[3];
		public int getPaoPaoCount()
		{
			return 3;					
		}
		/// <summary>
		/// Indexes 0 to 2 map to columns 2, 3 and 4; any other index yields string.Empty instead of
		/// throwing.
		/// </summary>
		public string GetPaoPaobyIndex(int idx)
		{
			if(idx >= 0 && idx < 3)
				return m_PaoPao[idx];
			else
				return string.Empty;		
		}

        // private data
        // 编号
		private int m_Id;

        // functions
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// Returns true or throws a TableException; it never returns false.
        /// </summary>
        public static bool LoadTable(	Dictionary<int, System.Collections.Generic.List<object>> _tab )
        {
			if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}

			return true;
        }

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, System.Collections.Generic.List<object>> _hash)
		{
			// Only a row of exactly 5 columns is accepted.
			if(valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				                                 GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			Tab_NpcPaoPao newData = new Tab_NpcPaoPao();
			newData.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			newData.m_PaoPao[0] = valuesList[(int)_ID.ID_PAOPAO1];
			newData.m_PaoPao[1] = valuesList[(int)_ID.ID_PAOPAO2];
			newData.m_PaoPao[2] = valuesList[(int)_ID.ID_PAOPAO3];

			// Rows with the same skey accumulate in one list in the order received.
			if(_hash.ContainsKey(skey))
			{
				System.Collections.Generic.List<object> list = _hash[skey];
				list.Add(newData);
			}
			else
			{
				System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
				list.Add(newData);
				_hash.Add(skey, list);
			}
		}
	}
}
