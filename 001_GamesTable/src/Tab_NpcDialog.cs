/*
 * Turns each text row of the NPC dialog table into a Tab_NpcDialog record and files it in a
 * dictionary of lists keyed by integer. LoadTable hands the file path and SerializableTable to
 * TableManager.ReaderPList. SerializableTable builds one record from one string array of column
 * values, and only if that array has exactly MAX_RECORD entries. Once filled, a record is read
 * only through its properties and the bounded GetMisIDbyIndex getter.
 */
using System.Collections.Generic;
using System;
using System.Security.Cryptography;
using System.IO;


namespace Games.Table
{
	/// <summary>
	/// **A file of Tab_NpcDialog, NPC对话表
	/// </summary>

	[System.Serializable]
	public class Tab_NpcDialog 
	{
		//正常Index的起始值， INVLAID_INDEX：表示无效的index
		private enum _ID
		{
			/// <summary>
			/// Starting at -1 makes ID_ID equal 0, so each later member's value is the column
			/// position it reads from valuesList.
			/// </summary>
			INVLAID_INDEX = -1,
			ID_ID,// id
			/// <summary>
			/// Set to 2, so column 1 is never read. ID_TYPE is then 3, ID_OPTCONTENT 4, and the
			/// three option texts 5 to 7.
			/// </summary>
			ID_DIALOG = 2,// 对话内容
			ID_TYPE,// 类型
			ID_OPTCONTENT,// 对话选项说明
			ID_OPTION1TEXT,// 对话内容1
			ID_OPTION2TEXT,// 对话内容2
			ID_OPTION3TEXT,// 对话内容3
			/// <summary>
			/// ID_MISID1 falls at column 8, and the hundred task columns run on without gaps to
			/// ID_MISID100 at 107. SerializableTable relies on this when it reads them as ID_MISID1
			/// + idx.
			/// </summary>
			ID_MISID1,// 任务领取一
			ID_MISID2,// 任务领取二
			ID_MISID3,// 任务领取三
			ID_MISID4,// 任务领取四
			ID_MISID5,// 任务领取五
			ID_MISID6,// 任务领取六
			ID_MISID7,// 任务领取七
			ID_MISID8,// 任务领取八
			ID_MISID9,// 任务领取九
			ID_MISID10,
			ID_MISID11,
			ID_MISID12,
			ID_MISID13,
			ID_MISID14,
			ID_MISID15,
			ID_MISID16,
			ID_MISID17,
			ID_MISID18,
			ID_MISID19,
			ID_MISID20,
			ID_MISID21,
			ID_MISID22,
			ID_MISID23,
			ID_MISID24,
			ID_MISID25,
			ID_MISID26,
			ID_MISID27,
			ID_MISID28,
			ID_MISID29,
			ID_MISID30,
			ID_MISID31,
			ID_MISID32,
			ID_MISID33,
			ID_MISID34,
			ID_MISID35,
			ID_MISID36,
			ID_MISID37,
			ID_MISID38,
			ID_MISID39,
			ID_MISID40,
			ID_MISID41,
			ID_MISID42,
			ID_MISID43,
			ID_MISID44,
			ID_MISID45,
			ID_MISID46,
			ID_MISID47,
			ID_MISID48,
			ID_MISID49,
			ID_MISID50,
			ID_MISID51,
			ID_MISID52,
			ID_MISID53,
			ID_MISID54,
			ID_MISID55,
			ID_MISID56,
			ID_MISID57,
			ID_MISID58,
			ID_MISID59,
			ID_MISID60,
			ID_MISID61,
			ID_MISID62,
			ID_MISID63,
			ID_MISID64,
			ID_MISID65,
			ID_MISID66,
			ID_MISID67,
			ID_MISID68,
			ID_MISID69,
			ID_MISID70,
			ID_MISID71,
			ID_MISID72,
			ID_MISID73,
			ID_MISID74,
			ID_MISID75,
			ID_MISID76,
			ID_MISID77,
			ID_MISID78,
			ID_MISID79,
			ID_MISID80,
			ID_MISID81,
			ID_MISID82,
			ID_MISID83,
			ID_MISID84,
			ID_MISID85,
			ID_MISID86,
			ID_MISID87,
			ID_MISID88,
			ID_MISID89,
			ID_MISID90,
			ID_MISID91,
			ID_MISID92,
			ID_MISID93,
			ID_MISID94,
			ID_MISID95,
			ID_MISID96,
			ID_MISID97,
			ID_MISID98,
			ID_MISID99,
			ID_MISID100,
			/// <summary>
			/// Equals 108, the exact column count a row must have to pass the check in
			/// SerializableTable.
			/// </summary>
			MAX_RECORD
		}
	    // index define		
		const string TAB_FILE_DATA              = "Table/NpcDialog.txt";

        // public member data
        // id
		public short Id
		{
			get {return m_Id;}
		}
		// 任务领取
		private short[] m_MisID = new short[100];
		/// <summary>
		/// Always 100, the fixed size of m_MisID, whatever the row held.
		/// </summary>
		public int getMisIDCount()
		{
			return 100;					
		}
		/// <summary>
		/// Valid indexes are 0 to 99, matching task columns 8 to 107. Any other index gives -1
		/// rather than throwing, so a stored -1 reads the same as an out-of-range call.
		/// </summary>
		public short GetMisIDbyIndex(int idx)
		{
			if(idx >= 0 && idx < 100)
				return m_MisID[idx];
			else
				return -1;		
		}
		// 对话选项说明
		public string OptContent
		{
			get {return m_OptContent;}
		}
		// 对话内容1
		public string Option1Text
		{
			get {return m_Option1Text;}
		}
		// 对话内容2
		public string Option2Text
		{
			get {return m_Option2Text;}
		}
		// 对话内容3
		public string Option3Text
		{
			get {return m_Option3Text;}
		}
		// 对话内容
		public string Dialog
		{
			get    {return m_Dialog;}
		}
		// 类型
		public int Type
		{
			get    {return m_Type;}
		}

        // private data
        // id
		private short m_Id;
		// 对话选项说明
		private string m_OptContent;
		// 对话内容1
		private string m_Option1Text;
		// 对话内容2
		private string m_Option2Text;
		// 对话内容3
		private string m_Option3Text;
		// 对话内容
		private string m_Dialog;
		// 类型
		private int m_Type;

        // functions
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// Rows are added into the caller's _tab. A failure reported by ReaderPList becomes a
        /// TableException, so this returns true or throws and never returns false.
        /// </summary>
        public static bool LoadTable(	Dictionary<int, System.Collections.Generic.List<object>> _tab )
        {
			if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}

			return true;
        }

		/// <summary>
		/// Builds one record from valuesList, where each index is the column position named by _ID,
		/// and appends it under skey in _hash.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, System.Collections.Generic.List<object>> _hash)
		{
			// A row with more or fewer than 108 columns is rejected before any field is read. A
			// misaligned file therefore fails the load instead of shifting values into the wrong
			// fields.
			if(valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				                                 GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			Tab_NpcDialog newData = new Tab_NpcDialog();
			// Id and the task ids are parsed as 16-bit values with Convert.ToInt16, so non-numeric
			// text or a number outside -32768 to 32767 throws instead of being truncated.
			newData.m_Id = (Int16)Convert.ToInt16(valuesList[(int)_ID.ID_ID]);
			// idx 0 reads column 8 (ID_MISID1), and idx 99 reads column 107 (ID_MISID100).
			for(int idx = 0; idx < 100; idx++)
			{
				newData.m_MisID[idx] = (Int16)Convert.ToInt16(valuesList[(int)_ID.ID_MISID1 + idx]);
			}
			newData.m_OptContent = valuesList[(int)_ID.ID_OPTCONTENT];
			newData.m_Option1Text = valuesList[(int)_ID.ID_OPTION1TEXT];
			newData.m_Option2Text = valuesList[(int)_ID.ID_OPTION2TEXT];
			newData.m_Option3Text = valuesList[(int)_ID.ID_OPTION3TEXT];
			newData.m_Dialog = valuesList[(int)_ID.ID_DIALOG];
			// Type goes through TableManager.ConvertToInt32, unlike the Int16 fields above.
			newData.m_Type = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE]);

			// Rows that share a skey are kept together: the first creates the list, and later ones
			// append in the order they are passed in.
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
