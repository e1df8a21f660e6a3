/*
 * Turns each row of the PowerUpTips_Attach table file into a read-only record. Id, DataId,
 * Quality, RefineLv and PolishLv are single integers, and the record also holds five attribute
 * key/value pairs and three perfusion level/value pairs. LoadTable passes SerializableTable to
 * TableManager.ReaderPList, which calls it for each row with the split fields and a key. The
 * method checks the field count, converts fields by column position and appends the record to the
 * list stored under that key in the caller's dictionary. Fields are written only there; other code
 * reads them through properties and index getters.
 */
using System;
using System.Collections.Generic;

#pragma warning disable 649

namespace Games
{
    namespace Table
    {
        [System.Serializable]
        public class Tab_PowerUpTipsAttach
        {			
			/// <summary>
			/// Column positions in a row. Position 1 has no member, so that column is skipped.
			/// MAX_RECORD comes after ID_POLISHLV (21), making it 22, the exact number of fields
			/// every row must contain.
			/// </summary>
			private enum _ID
            {
                INVLAID_INDEX = -1,
                ID_ID = 0,
                ID_DATAID = 2,
                ID_QUALITY = 3,
                /// <summary>
                /// Attribute pairs interleave: pair n (1 to 5) has its key at column 2+2n and its
                /// value at 3+2n. For example, pair 3 uses columns 8 and 9.
                /// </summary>
                ID_ATTRKEY_1 = 4,
                ID_ATTRVALUE_1 = 5,
                ID_ATTRKEY_2 = 6,
                ID_ATTRVALUE_2 = 7,
                ID_ATTRKEY_3 = 8,
                ID_ATTRVALUE_3 = 9,
                ID_ATTRKEY_4 = 10,
                ID_ATTRVALUE_4 = 11,
                ID_ATTRKEY_5 = 12,
                ID_ATTRVALUE_5 = 13,
                ID_REFINELV = 14,
                /// <summary>
                /// Perfusion pairs interleave the same way: pair n (1 to 3) keeps its level at
                /// column 13+2n and its value at 14+2n.
                /// </summary>
                ID_PERFUSIONLV_1 = 15,
                ID_PERFUSION_1 = 16,
                ID_PERFUSIONLV_2 = 17,
                ID_PERFUSION_2 = 18,
                ID_PERFUSIONLV_3 = 19,
                ID_PERFUSION_3 = 20,
                ID_POLISHLV = 21,
                MAX_RECORD,
            }

            private const string TAB_FILE_DATA = "Table/PowerUpTips_Attach.txt";
			
		    public Tab_PowerUpTipsAttach()
		    {
			}

            public static string GetInstanceFile()
            {
                return TAB_FILE_DATA; ;
            }

            /// <summary>
            /// Five attribute keys, where slot i is filled from the key column of pair i+1. The
            /// size matches getAttrKeyCount and the bound checked in GetAttrKeybyIndex.
            /// </summary>
            private int[] m_AttrKey = new int[(int)5];
			public int getAttrKeyCount()
			{
				return (int)5;
			}
			/// <summary>
			/// Returns -1 for an index outside 0..4 instead of throwing, so a stored -1 and a bad
			/// index look the same to the caller.
			/// </summary>
			public int GetAttrKeybyIndex(int idx)
			{
				if(idx < 0 || idx >= 5)
				{
					return -1;
				}				
				return m_AttrKey[idx];
			}  

            private int[] m_AttrValue = new int[(int)5];
			public int getAttrValueCount()
			{
				return (int)5;
			}
			public int GetAttrValuebyIndex(int idx)
			{
				if(idx < 0 || idx >= 5)
				{
					return -1;
				}				
				return m_AttrValue[idx];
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
			/// <summary>
			/// Three perfusion levels, where slot i comes from column 15+2i.
			/// </summary>
			private int[] m_PerfusionLv = new int[(int)3];
			public int getPerfusionLvCount()
			{
				return (int)3;
			}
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
				
				// The method is wrapped in a SerializableTable delegate so the reader can call it
				// for each row. A false result is turned into a thrown exception, so LoadTable
				// returns true whenever it returns at all.
				if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
				{
					throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));
				}
				
				return true;
			}
			public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
            {
                // A row whose field count is not exactly 22 stops the load with an exception
                // before any field is converted.
                if (valuesList.Length != (int)_ID.MAX_RECORD)
                {
					throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),(Tab_PowerUpTipsAttach._ID.MAX_RECORD), valuesList.Length));
                }
				Tab_PowerUpTipsAttach pTable = new Tab_PowerUpTipsAttach();
				pTable.m_AttrKey[(int)0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRKEY_1]);
				pTable.m_AttrKey[(int)1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRKEY_2]);
				pTable.m_AttrKey[(int)2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRKEY_3]);
				pTable.m_AttrKey[(int)3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRKEY_4]);
				pTable.m_AttrKey[(int)4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRKEY_5]);
				pTable.m_AttrValue[(int)0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_1]);
				pTable.m_AttrValue[(int)1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_2]);
				pTable.m_AttrValue[(int)2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_3]);
				pTable.m_AttrValue[(int)3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_4]);
				pTable.m_AttrValue[(int)4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_5]);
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
	            // Rows sharing a key are appended to the same list in the order the reader
	            // delivers them; no check is made for repeated Id values.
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
