/*
 * Loads the PowerUpTips_Equip table file into read-only records with Id, DataId, Quality,
 * RefineLv, PolishLv and three perfusion level/value pairs. LoadTable hands SerializableTable to
 * TableManager.ReaderPList, which calls it for each row with the fields and a key. Each call
 * converts the fields by column position and appends the new record to that key's list in the
 * caller's dictionary.
 */
using System;
using System.Collections.Generic;

#pragma warning disable 649

namespace Games
{
    namespace Table
    {
        [System.Serializable]
        public class Tab_PowerUpTipsEquip
        {			
			/// <summary>
			/// Column positions; nothing names column 1, so it is skipped. MAX_RECORD follows
			/// ID_POLISHLV (11) and is therefore 12, the exact field count required per row.
			/// </summary>
			private enum _ID
            {
                INVLAID_INDEX = -1,
                ID_ID = 0,
                ID_DATAID = 2,
                ID_QUALITY = 3,
                ID_REFINELV = 4,
                /// <summary>
                /// Perfusion pairs interleave: pair n (1 to 3) has its level at column 3+2n and its
                /// value at 4+2n. For example, pair 2 uses columns 7 and 8.
                /// </summary>
                ID_PERFUSIONLV_1 = 5,
                ID_PERFUSION_1 = 6,
                ID_PERFUSIONLV_2 = 7,
                ID_PERFUSION_2 = 8,
                ID_PERFUSIONLV_3 = 9,
                ID_PERFUSION_3 = 10,
                ID_POLISHLV = 11,
                MAX_RECORD,
            }

            private const string TAB_FILE_DATA = "Table/PowerUpTips_Equip.txt";
			
		    public Tab_PowerUpTipsEquip()
		    {
			}

            public static string GetInstanceFile()
            {
                return TAB_FILE_DATA; ;
            }

            private int m_DataId;
			public int DataId
            {
                get { return m_DataId; }
            }
  
            private int m_Id;
			public int Id
            {
                get { return m_Id; }
            }
			private int[] m_PerfusionLv = new int[(int)3];
			public int getPerfusionLvCount()
			{
				return (int)3;
			}
			/// <summary>
			/// Valid indexes are 0..2; anything else returns -1 without touching the array.
			/// </summary>
			public int GetPerfusionLvbyIndex(int idx)
			{
				if(idx < 0 || idx >= 3)
				{
					return -1;
				}				
				return m_PerfusionLv[idx];
			}  
			private int[] m_Perfusion = new int[(int)3];
			public int getPerfusionCount()
			{
				return (int)3;
			}
			public int GetPerfusionbyIndex(int idx)
			{
				if(idx < 0 || idx >= 3)
				{
					return -1;
				}				
				return m_Perfusion[idx];
			}  

            private int m_PolishLv;
			public int PolishLv
            {
                get { return m_PolishLv; }
            }

            private int m_Quality;
			public int Quality
            {
                get { return m_Quality; }
            }

            private int m_RefineLv;
			public int RefineLv
            {
                get { return m_RefineLv; }
            }

			public static bool LoadTable(Dictionary<int, List<object>> _tab)
			{
				
				// Wraps SerializableTable in a delegate for the reader. If the reader reports
				// failure the method throws, so it never returns false.
				if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
				{
					throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));
				}
				
				return true;
			}
			public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
            {
                // Checked before any conversion: a row with other than 12 fields throws, reporting
                // the file, the expected count and the actual count.
                if (valuesList.Length != (int)_ID.MAX_RECORD)
                {
					throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),(Tab_PowerUpTipsEquip._ID.MAX_RECORD), valuesList.Length));
                }
				Tab_PowerUpTipsEquip pTable = new Tab_PowerUpTipsEquip();
				pTable.m_DataId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DATAID]);
				pTable.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
				pTable.m_PerfusionLv[(int)0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PERFUSIONLV_1]);
				pTable.m_PerfusionLv[(int)1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PERFUSIONLV_2]);
				pTable.m_PerfusionLv[(int)2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PERFUSIONLV_3]);
				pTable.m_Perfusion[(int)0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PERFUSION_1]);
				pTable.m_Perfusion[(int)1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PERFUSION_2]);
				pTable.m_Perfusion[(int)2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PERFUSION_3]);
				pTable.m_PolishLv = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_POLISHLV]);
				pTable.m_Quality = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_QUALITY]);
				pTable.m_RefineLv = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINELV]);
	            // The first row for a key creates its list, and later rows with that key are
	            // appended behind it.
	            if (_hash.ContainsKey(skey))
	            {
					List<object> rList = _hash[skey];
					rList.Add(pTable);
				}
				else
				{
					List<object> rList = new List<object>();
					rList.Add(pTable);
					_hash.Add(skey, rList);
				}
            }

        }
    }
}
