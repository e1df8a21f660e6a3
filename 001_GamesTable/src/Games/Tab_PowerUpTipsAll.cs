/*
 * Maps each row of the PowerUpTips_All table file to a read-only object holding two integers, Id
 * and NoUse. LoadTable hands SerializableTable to TableManager.ReaderPList as the per-row
 * callback. Each converted row is appended to the list kept under its key in the caller's
 * dictionary.
 */
using System;
using System.Collections.Generic;

#pragma warning disable 649

namespace Games
{
    namespace Table
    {
        [System.Serializable]
        public class Tab_PowerUpTipsAll
        {			
			/// <summary>
			/// Column positions within a row. Position 1 has no member, so that column is never
			/// read. MAX_RECORD follows ID_NOUSE (2), so it is 3, the exact field count a row must
			/// have.
			/// </summary>
			private enum _ID
            {
                INVLAID_INDEX = -1,
                ID_ID = 0,
                ID_NOUSE = 2,
                MAX_RECORD,
            }

            private const string TAB_FILE_DATA = "Table/PowerUpTips_All.txt";
			
		    public Tab_PowerUpTipsAll()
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
  
            private int m_NoUse;
			public int NoUse
            {
                get { return m_NoUse; }
            }

			/// <summary>
			/// Fills _tab from the table file. A false result from the reader becomes a thrown
			/// TableException, so the method only ever returns true.
			/// </summary>
			public static bool LoadTable(Dictionary<int, List<object>> _tab)
			{
				
				if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
				{
					throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));
				}
				
				return true;
			}
			public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
            {
                if (valuesList.Length != (int)_ID.MAX_RECORD)
                {
					throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),(Tab_PowerUpTipsAll._ID.MAX_RECORD), valuesList.Length));
                }
				Tab_PowerUpTipsAll pTable = new Tab_PowerUpTipsAll();
				pTable.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
				pTable.m_NoUse = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NOUSE]);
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
