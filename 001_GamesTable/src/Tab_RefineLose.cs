/*
 * Turns each record of the RefineLose data file into a Tab_RefineLose object holding an Id and 52
 * integer loss values, in four groups (Putong, SanXian, ZhenXian, ShenMo) of 13 columns each.
 * LoadTable passes the file path and SerializableTable to TableManager.ReaderPList, and
 * SerializableTable is the callback that receives one record's string values together with a key.
 * Each call checks the column count, converts every used column to int, and appends the new object
 * to the list kept under that key in the shared dictionary. LoadTable never reports failure by
 * return value: a false result from ReaderPList becomes a thrown TableException.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// The private fields are the object's only state, and the properties just read them.
	/// </summary>
	[System.Serializable]
	public class Tab_RefineLose
	{
		/// <summary>
		/// Relative path of the data file. GetInstanceFile returns it and both error messages in
		/// this class embed it, so the path lives in this one constant.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/RefineLose.txt";
	
		/// <summary>
		/// Maps each field to its zero-based column in a record. Index 1 has no entry, so column 1
		/// is never read, yet it still counts toward MAX_RECORD.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			/// <summary>
			/// Id is read from column 0. The loss groups start at column 2, after the skipped
			/// column 1.
			/// </summary>
			ID_ID = 0, 	// 等级
			/// <summary>
			/// The Putong group fills columns 2 to 14 in ascending order of the number in each
			/// name. For example, ID_PUTONG70LOSE is the fourth entry, so its column is 2 + 3 = 5.
			/// </summary>
			ID_PUTONG1LOSE = 2, 	// 普通1损失
			ID_PUTONG15LOSE = 3, 	// 普通15损失
			ID_PUTONG40LOSE = 4, 	// 普通40损失
			ID_PUTONG70LOSE = 5, 	// 普通70损失
			ID_PUTONG100LOSE = 6, 	// 普通100损失
			ID_PUTONG130LOSE = 7, 	// 普通130损失
			ID_PUTONG150LOSE = 8, 	// 普通150损失
			ID_PUTONG171LOSE = 9, 	// 普通171损失
			ID_PUTONG191LOSE = 10, 	// 普通191损失
			ID_PUTONG211LOSE = 11, 	// 普通211损失
			ID_PUTONG226LOSE = 12, 	// 普通226损失
			ID_PUTONG236LOSE = 13, 	// 普通236损失
			ID_PUTONG246LOSE = 14, 	// 普通246损失
			/// <summary>
			/// The SanXian group takes the next 13 columns, 15 to 27, with the same sequence of
			/// numbers as the Putong group. For example, SanXian1Lose comes from column 15.
			/// </summary>
			ID_SANXIAN1LOSE = 15, 	// 三线1损失
			ID_SANXIAN15LOSE = 16, 	// 三线15损失
			ID_SANXIAN40LOSE = 17, 	// 三线40损失
			ID_SANXIAN70LOSE = 18, 	// 三线70损失
			ID_SANXIAN100LOSE = 19, 	// 三线100损失
			ID_SANXIAN130LOSE = 20, 	// 三线130损失
			ID_SANXIAN150LOSE = 21, 	// 三线150损失
			ID_SANXIAN171LOSE = 22, 	// 三线171损失
			ID_SANXIAN191LOSE = 23, 	// 三线191损失
			ID_SANXIAN211LOSE = 24, 	// 三线211损失
			ID_SANXIAN226LOSE = 25, 	// 三线226损失
			ID_SANXIAN236LOSE = 26, 	// 三线236损失
			ID_SANXIAN246LOSE = 27, 	// 三线246损失
			/// <summary>
			/// The ZhenXian group occupies columns 28 to 40, so ZhenXian70Lose is read from column
			/// 31.
			/// </summary>
			ID_ZHENXIAN1LOSE = 28, 	// 真线1损失
			ID_ZHENXIAN15LOSE = 29, 	// 真线15损失
			ID_ZHENXIAN40LOSE = 30, 	// 真线40损失
			ID_ZHENXIAN70LOSE = 31, 	// 真线70损失
			ID_ZHENXIAN100LOSE = 32, 	// 真线100损失
			ID_ZHENXIAN130LOSE = 33, 	// 真线130损失
			ID_ZHENXIAN150LOSE = 34, 	// 真线150损失
			ID_ZHENXIAN171LOSE = 35, 	// 真线171损失
			ID_ZHENXIAN191LOSE = 36, 	// 真线191损失
			ID_ZHENXIAN211LOSE = 37, 	// 真线211损失
			ID_ZHENXIAN226LOSE = 38, 	// 真线226损失
			ID_ZHENXIAN236LOSE = 39, 	// 真线236损失
			ID_ZHENXIAN246LOSE = 40, 	// 真线246损失
			/// <summary>
			/// The ShenMo group occupies columns 41 to 53. Column 53 is the last column read.
			/// </summary>
			ID_SHENMO1LOSE = 41, 	// 神魔1损失
			ID_SHENMO15LOSE = 42, 	// 神魔15损失
			ID_SHENMO40LOSE = 43, 	// 神魔40损失
			ID_SHENMO70LOSE = 44, 	// 神魔70损失
			ID_SHENMO100LOSE = 45, 	// 神魔100损失
			ID_SHENMO130LOSE = 46, 	// 神魔130损失
			ID_SHENMO150LOSE = 47, 	// 神魔150损失
			ID_SHENMO171LOSE = 48, 	// 神魔171损失
			ID_SHENMO191LOSE = 49, 	// 神魔191损失
			ID_SHENMO211LOSE = 50, 	// 神魔211损失
			ID_SHENMO226LOSE = 51, 	// 神魔226损失
			ID_SHENMO236LOSE = 52, 	// 神魔236损失
			ID_SHENMO246LOSE = 53, 	// 神魔246损失
			/// <summary>
			/// A record must have exactly this many values: the highest used index, 53, plus one. A
			/// new column needs its own index above and a matching increase here, or every record
			/// fails the length check.
			/// </summary>
			MAX_RECORD = 54,
		}

		/// <summary>
		/// The fields are declared in alphabetical order, not column order; only the _ID enum
		/// decides which column feeds which field. Each stays 0 until SerializableTable assigns it.
		/// </summary>
		private int m_Id;
		private int m_Putong100Lose;
		private int m_Putong130Lose;
		private int m_Putong150Lose;
		private int m_Putong15Lose;
		private int m_Putong171Lose;
		private int m_Putong191Lose;
		private int m_Putong1Lose;
		private int m_Putong211Lose;
		private int m_Putong226Lose;
		private int m_Putong236Lose;
		private int m_Putong246Lose;
		private int m_Putong40Lose;
		private int m_Putong70Lose;
		private int m_SanXian100Lose;
		private int m_SanXian130Lose;
		private int m_SanXian150Lose;
		private int m_SanXian15Lose;
		private int m_SanXian171Lose;
		private int m_SanXian191Lose;
		private int m_SanXian1Lose;
		private int m_SanXian211Lose;
		private int m_SanXian226Lose;
		private int m_SanXian236Lose;
		private int m_SanXian246Lose;
		private int m_SanXian40Lose;
		private int m_SanXian70Lose;
		private int m_ShenMo100Lose;
		private int m_ShenMo130Lose;
		private int m_ShenMo150Lose;
		private int m_ShenMo15Lose;
		private int m_ShenMo171Lose;
		private int m_ShenMo191Lose;
		private int m_ShenMo1Lose;
		private int m_ShenMo211Lose;
		private int m_ShenMo226Lose;
		private int m_ShenMo236Lose;
		private int m_ShenMo246Lose;
		private int m_ShenMo40Lose;
		private int m_ShenMo70Lose;
		private int m_ZhenXian100Lose;
		private int m_ZhenXian130Lose;
		private int m_ZhenXian150Lose;
		private int m_ZhenXian15Lose;
		private int m_ZhenXian171Lose;
		private int m_ZhenXian191Lose;
		private int m_ZhenXian1Lose;
		private int m_ZhenXian211Lose;
		private int m_ZhenXian226Lose;
		private int m_ZhenXian236Lose;
		private int m_ZhenXian246Lose;
		private int m_ZhenXian40Lose;
		private int m_ZhenXian70Lose;

		/// <summary>
		/// Shared by LoadTable and both error messages, so they always refer to the same path.
		/// </summary>
		static public string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		/// <summary>
		/// The properties have no setters. Their values are assigned inside SerializableTable while
		/// the object is being built.
		/// </summary>
		public int Id { get { return m_Id; } }
		public int Putong100Lose { get { return m_Putong100Lose; } }
		public int Putong130Lose { get { return m_Putong130Lose; } }
		public int Putong150Lose { get { return m_Putong150Lose; } }
		public int Putong15Lose { get { return m_Putong15Lose; } }
		public int Putong171Lose { get { return m_Putong171Lose; } }
		public int Putong191Lose { get { return m_Putong191Lose; } }
		public int Putong1Lose { get { return m_Putong1Lose; } }
		public int Putong211Lose { get { return m_Putong211Lose; } }
		public int Putong226Lose { get { return m_Putong226Lose; } }
		public int Putong236Lose { get { return m_Putong236Lose; } }
		public int Putong246Lose { get { return m_Putong246Lose; } }
		public int Putong40Lose { get { return m_Putong40Lose; } }
		public int Putong70Lose { get { return m_Putong70Lose; } }
		public int SanXian100Lose { get { return m_SanXian100Lose; } }
		public int SanXian130Lose { get { return m_SanXian130Lose; } }
		public int SanXian150Lose { get { return m_SanXian150Lose; } }
		public int SanXian15Lose { get { return m_SanXian15Lose; } }
		public int SanXian171Lose { get { return m_SanXian171Lose; } }
		public int SanXian191Lose { get { return m_SanXian191Lose; } }
		public int SanXian1Lose { get { return m_SanXian1Lose; } }
		public int SanXian211Lose { get { return m_SanXian211Lose; } }
		public int SanXian226Lose { get { return m_SanXian226Lose; } }
		public int SanXian236Lose { get { return m_SanXian236Lose; } }
		public int SanXian246Lose { get { return m_SanXian246Lose; } }
		public int SanXian40Lose { get { return m_SanXian40Lose; } }
		public int SanXian70Lose { get { return m_SanXian70Lose; } }
		public int ShenMo100Lose { get { return m_ShenMo100Lose; } }
		public int ShenMo130Lose { get { return m_ShenMo130Lose; } }
		public int ShenMo150Lose { get { return m_ShenMo150Lose; } }
		public int ShenMo15Lose { get { return m_ShenMo15Lose; } }
		public int ShenMo171Lose { get { return m_ShenMo171Lose; } }
		public int ShenMo191Lose { get { return m_ShenMo191Lose; } }
		public int ShenMo1Lose { get { return m_ShenMo1Lose; } }
		public int ShenMo211Lose { get { return m_ShenMo211Lose; } }
		public int ShenMo226Lose { get { return m_ShenMo226Lose; } }
		public int ShenMo236Lose { get { return m_ShenMo236Lose; } }
		public int ShenMo246Lose { get { return m_ShenMo246Lose; } }
		public int ShenMo40Lose { get { return m_ShenMo40Lose; } }
		public int ShenMo70Lose { get { return m_ShenMo70Lose; } }
		public int ZhenXian100Lose { get { return m_ZhenXian100Lose; } }
		public int ZhenXian130Lose { get { return m_ZhenXian130Lose; } }
		public int ZhenXian150Lose { get { return m_ZhenXian150Lose; } }
		public int ZhenXian15Lose { get { return m_ZhenXian15Lose; } }
		public int ZhenXian171Lose { get { return m_ZhenXian171Lose; } }
		public int ZhenXian191Lose { get { return m_ZhenXian191Lose; } }
		public int ZhenXian1Lose { get { return m_ZhenXian1Lose; } }
		public int ZhenXian211Lose { get { return m_ZhenXian211Lose; } }
		public int ZhenXian226Lose { get { return m_ZhenXian226Lose; } }
		public int ZhenXian236Lose { get { return m_ZhenXian236Lose; } }
		public int ZhenXian246Lose { get { return m_ZhenXian246Lose; } }
		public int ZhenXian40Lose { get { return m_ZhenXian40Lose; } }
		public int ZhenXian70Lose { get { return m_ZhenXian70Lose; } }

		/// <summary>
		/// Loads the whole file into _tab. If this method returns at all it returns true, because a
		/// false result from ReaderPList is turned into a thrown TableException.
		/// </summary>
		static public bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// SerializableTable is passed as a method group; it is the callback that builds the
			// objects stored in _tab.
			if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		/// <summary>
		/// Builds one Tab_RefineLose from valuesList and files it under skey in _hash. valuesList
		/// must hold exactly MAX_RECORD strings, and index 1 is ignored. A wrong count throws
		/// before any object is created or added, so _hash is left unchanged for that record.
		/// </summary>
		static public void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{

			// The count must match exactly, not just reach a minimum: a record with 55 values is
			// rejected the same way as one with 53.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				// The message gives the file path, the expected count (54) and the count actually
				// received.
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
				GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			
			// Each call creates a fresh object, so earlier records are never reused or changed.
			Tab_RefineLose kData = new Tab_RefineLose();

			//@ Data

			kData.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]); 
			// Every assignment indexes through the _ID enum, so the order of these lines does not
			// matter, and a column added to the enum needs its own line here. ConvertToInt32
			// converts each string before it is stored.
			kData.m_Putong100Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG100LOSE]); 
			kData.m_Putong130Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG130LOSE]); 
			kData.m_Putong150Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG150LOSE]); 
			kData.m_Putong15Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG15LOSE]); 
			kData.m_Putong171Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG171LOSE]); 
			kData.m_Putong191Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG191LOSE]); 
			kData.m_Putong1Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG1LOSE]); 
			kData.m_Putong211Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG211LOSE]); 
			kData.m_Putong226Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG226LOSE]); 
			kData.m_Putong236Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG236LOSE]); 
			kData.m_Putong246Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG246LOSE]); 
			kData.m_Putong40Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG40LOSE]); 
			kData.m_Putong70Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PUTONG70LOSE]); 
			kData.m_SanXian100Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN100LOSE]); 
			kData.m_SanXian130Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN130LOSE]); 
			kData.m_SanXian150Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN150LOSE]); 
			kData.m_SanXian15Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN15LOSE]); 
			kData.m_SanXian171Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN171LOSE]); 
			kData.m_SanXian191Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN191LOSE]); 
			kData.m_SanXian1Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN1LOSE]); 
			kData.m_SanXian211Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN211LOSE]); 
			kData.m_SanXian226Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN226LOSE]); 
			kData.m_SanXian236Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN236LOSE]); 
			kData.m_SanXian246Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN246LOSE]); 
			kData.m_SanXian40Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN40LOSE]); 
			kData.m_SanXian70Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SANXIAN70LOSE]); 
			kData.m_ShenMo100Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO100LOSE]); 
			kData.m_ShenMo130Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO130LOSE]); 
			kData.m_ShenMo150Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO150LOSE]); 
			kData.m_ShenMo15Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO15LOSE]); 
			kData.m_ShenMo171Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO171LOSE]); 
			kData.m_ShenMo191Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO191LOSE]); 
			kData.m_ShenMo1Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO1LOSE]); 
			kData.m_ShenMo211Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO211LOSE]); 
			kData.m_ShenMo226Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO226LOSE]); 
			kData.m_ShenMo236Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO236LOSE]); 
			kData.m_ShenMo246Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO246LOSE]); 
			kData.m_ShenMo40Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO40LOSE]); 
			kData.m_ShenMo70Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHENMO70LOSE]); 
			kData.m_ZhenXian100Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN100LOSE]); 
			kData.m_ZhenXian130Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN130LOSE]); 
			kData.m_ZhenXian150Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN150LOSE]); 
			kData.m_ZhenXian15Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN15LOSE]); 
			kData.m_ZhenXian171Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN171LOSE]); 
			kData.m_ZhenXian191Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN191LOSE]); 
			kData.m_ZhenXian1Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN1LOSE]); 
			kData.m_ZhenXian211Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN211LOSE]); 
			kData.m_ZhenXian226Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN226LOSE]); 
			kData.m_ZhenXian236Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN236LOSE]); 
			kData.m_ZhenXian246Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN246LOSE]); 
			kData.m_ZhenXian40Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN40LOSE]); 
			kData.m_ZhenXian70Lose = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHENXIAN70LOSE]); 
			
			// Records that share a key are grouped: the first one creates the list and later ones
			// append to it in call order. For calls with keys 5, 5 and 7 the result is {5: [first,
			// second], 7: [third]}.
			if (_hash.ContainsKey(skey))
			{
				List<object> kList = _hash[skey];
				kList.Add(kData);
			}
			else
			{
				List<object> kList = new List<object>();
				kList.Add(kData);
				// The list is added only after it already holds the object, so no key is ever
				// stored with an empty list.
				_hash.Add(skey, kList);
			}
		}
	}
}
