/*
 * Builds read-only records from the PowerUpTips_AttachPolishAll table file, one per row. Each
 * record has an Id, a TargetDec string, minimum and maximum level and VIP, combat value bounds, a
 * target combat value and five equip type ids. TableManager.ReaderPList drives the load and calls
 * SerializableTable once for each row with its fields and a key. That method validates the column
 * count, converts each column by position and adds the record to the key's list in the dictionary
 * LoadTable received.
 */
using System;
using System.Collections.Generic;

#pragma warning disable 649

namespace Games
{
    namespace Table
    {
        [System.Serializable]
        public class Tab_PowerUpTipsAttachPolishAll
        {			
			/// <summary>
			/// Column positions within a row. Nothing maps to column 1, so it is ignored. The last
			/// id is 14, so MAX_RECORD equals 15, and a row must have exactly that many fields.
			/// </summary>
			private enum _ID
            {
                INVLAID_INDEX = -1,
                ID_ID = 0,
                ID_TARGETDEC = 2,
                ID_MINLEVEL = 3,
                ID_MAXLEVEL = 4,
                ID_MINVIP = 5,
                ID_MAXVIP = 6,
                ID_TYPE_COMBATVALUE_MIN = 7,
                ID_TYPE_COMBATVALUE_MAX = 8,
                ID_TARGETCOMBATVALUE = 9,
                ID_TYPE_EQUIPID_1 = 10,
                ID_TYPE_EQUIPID_2 = 11,
                ID_TYPE_EQUIPID_3 = 12,
                ID_TYPE_EQUIPID_4 = 13,
                ID_TYPE_EQUIPID_5 = 14,
                MAX_RECORD,
            }

            private const string TAB_FILE_DATA = "Table/PowerUpTips_AttachPolishAll.txt";
			
		    public Tab_PowerUpTipsAttachPolishAll()
		    {
			}

            public static string GetInstanceFile()
            {
                return TAB_FILE_DATA; ;
            }

            private int m_Id;
			public int Id
            {
                get { return m_Id; }
            }
  
            private int m_MaxLevel;
			public int MaxLevel
            {
                get { return m_MaxLevel; }
            }

            private int m_MaxVip;
			public int MaxVip
            {
                get { return m_MaxVip; }
            }

            private int m_MinLevel;
			public int MinLevel
            {
                get { return m_MinLevel; }
            }

            private int m_MinVip;
			public int MinVip
            {
                get { return m_MinVip; }
            }

            private int m_TargetCombatValue;
			public int TargetCombatValue
            {
                get { return m_TargetCombatValue; }
            }

            private string m_TargetDec;
			public string TargetDec
            {
                get { return m_TargetDec; }
            }

            private int m_TypeCombatValueMax;
			public int TypeCombatValueMax
            {
                get { return m_TypeCombatValueMax; }
            }

            private int m_TypeCombatValueMin;
			public int TypeCombatValueMin
            {
                get { return m_TypeCombatValueMin; }
            }
			/// <summary>
			/// Equip type ids from columns 10 to 14; slot 0 holds column 10 and slot 4 holds column
			/// 14.
			/// </summary>
			private int[] m_TypeEquipId = new int[(int)5];
			public int getTypeEquipIdCount()
			{
				return (int)5;
			}
			/// <summary>
			/// Guards the fixed size of five: indexes below 0 or above 4 give -1 instead of an
			/// exception.
			/// </summary>
			public int GetTypeEquipIdbyIndex(int idx)
			{
				if(idx < 0 || idx >= 5)
				{
					return -1;
				}				
				return m_TypeEquipId[idx];
			}  

			public static bool LoadTable(Dictionary<int, List<object>> _tab)
			{
				
				// The reader receives SerializableTable as a delegate and invokes it for each row.
				// On failure this method throws rather than returning false.
				if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
				{
					throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));
				}
				
				return true;
			}
			public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
            {
                // The count check runs first, so a row with 14 or 16 fields throws before any
                // record is created.
                if (valuesList.Length != (int)_ID.MAX_RECORD)
                {
					throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),(Tab_PowerUpTipsAttachPolishAll._ID.MAX_RECORD), valuesList.Length));
                }
				Tab_PowerUpTipsAttachPolishAll pTable = new Tab_PowerUpTipsAttachPolishAll();
				pTable.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
				pTable.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
				pTable.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
				pTable.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
				pTable.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
				pTable.m_TargetCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETCOMBATVALUE]);
				// Unlike the numeric columns, TargetDec is stored as the unconverted string from
				// the row.
				pTable.m_TargetDec = valuesList[(int)_ID.ID_TARGETDEC];
				pTable.m_TypeCombatValueMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_COMBATVALUE_MAX]);
				pTable.m_TypeCombatValueMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_COMBATVALUE_MIN]);
				pTable.m_TypeEquipId[(int)0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_EQUIPID_1]);
				pTable.m_TypeEquipId[(int)1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_EQUIPID_2]);
				pTable.m_TypeEquipId[(int)2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_EQUIPID_3]);
				pTable.m_TypeEquipId[(int)3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_EQUIPID_4]);
				pTable.m_TypeEquipId[(int)4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_EQUIPID_5]);
	            // A new key gets a fresh one-element list; an existing key's list grows by one in
	            // row order.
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
