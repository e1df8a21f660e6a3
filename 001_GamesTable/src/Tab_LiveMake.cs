/*
 * Holds one row of Table/LiveMake.txt, seventeen integer columns and one text column, and builds
 * such rows into a dictionary. LoadTable gives the path and SerializableTable to
 * TableManager.ReaderPList. SerializableTable checks that the row has 19 values, fills a new
 * instance and appends it under the row key. Stuff IDs and counts are kept as two parallel arrays:
 * index 0 of each describes the first pair and index 1 the second.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_LiveMake
    {
        const string TAB_FILE_DATA = "Table/LiveMake.txt";
        int m_DrawingJiPin;
        int m_DrawingNormal;
        int m_DrawingShenPin;
        int m_FormularIdJiPin;
        int m_FormularIdNormal;
        int m_FormularIdShenPin;
        int m_IconItem;
        int m_Id;
        int m_Money;
        string m_Name;
        int m_Stamina;
        int m_SubjoinStufCount;
        int m_SubjoinStufId;
        int m_Type;
        /// <summary>
        /// m_StuffCount[i] belongs to m_StuffID[i]; slot 0 comes from column 8 and slot 1 from
        /// column 10.
        /// </summary>
        int[] m_StuffCount = new int[2];
        /// <summary>
        /// Slot 0 comes from column 7 and slot 1 from column 9, each just before its count column.
        /// </summary>
        int[] m_StuffID = new int[2];

        /// <summary>
        /// Position 1 is skipped and never read but is counted in MAX_RECORD, so 19 values are
        /// required for 18 fields. Columns 13 to 18 come in pairs, a drawing then a formular ID,
        /// for the Normal, JiPin and ShenPin variants in that order.
        /// </summary>
        enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_NAME = 2,
            ID_ICONITEM = 3,
            ID_TYPE = 4,
            ID_MONEY = 5,
            ID_STAMINA = 6,
            ID_STUFFID1 = 7,
            ID_STUFFCOUNT1 = 8,
            ID_STUFFID2 = 9,
            ID_STUFFCOUNT2 = 10,
            ID_SUBJOINSTUFID = 11,
            ID_SUBJOINSTUFCOUNT = 12,
            ID_DRAWINGNORMAL = 13,
            ID_FORMULARIDNORMAL = 14,
            ID_DRAWINGJIPIN = 15,
            ID_FORMULARIDJIPIN = 16,
            ID_DRAWINGSHENPIN = 17,
            ID_FORMULARIDSHENPIN = 18,
            MAX_RECORD = 19,
        };

        public Tab_LiveMake()
        {
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int DrawingJiPin
        {
            get
            {
                return m_DrawingJiPin;
            }
        }

        public int DrawingNormal
        {
            get
            {
                return m_DrawingNormal;
            }
        }

        public int DrawingShenPin
        {
            get
            {
                return m_DrawingShenPin;
            }
        }

        public int FormularIdJiPin
        {
            get
            {
                return m_FormularIdJiPin;
            }
        }

        public int FormularIdNormal
        {
            get
            {
                return m_FormularIdNormal;
            }
        }

        public int FormularIdShenPin
        {
            get
            {
                return m_FormularIdShenPin;
            }
        }

        public int IconItem
        {
            get
            {
                return m_IconItem;
            }
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
        }

        public int Money
        {
            get
            {
                return m_Money;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public int Stamina
        {
            get
            {
                return m_Stamina;
            }
        }

        /// <summary>
        /// Returns 2, the array length and the bound used by GetStuffCountbyIndex; an index of 2 or
        /// -1 there returns -1 rather than throwing.
        /// </summary>
        public int getStuffCountCount()
        {
            return 2;
        }

        public int GetStuffCountbyIndex(int idx)
        {
            if (idx >= 0 && idx < 2) {
                return m_StuffCount[idx];
            }
            return -1;
        }

        public int getStuffIDCount()
        {
            return 2;
        }

        public int GetStuffIDbyIndex(int idx)
        {
            if (idx >= 0 && idx < 2) {
                return m_StuffID[idx];
            }
            return -1;
        }

        public int SubjoinStufCount
        {
            get
            {
                return m_SubjoinStufCount;
            }
        }

        public int SubjoinStufId
        {
            get
            {
                return m_SubjoinStufId;
            }
        }

        public int Type
        {
            get
            {
                return m_Type;
            }
        }

        /// <summary>
        /// Returns true or throws; a false from ReaderPList becomes a TableException naming the
        /// file.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object> > _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!",  GetInstanceFile());
            }
            return true;
        }


        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
        {
            // Checked before any field is written, so a row of 18 or 20 values throws with both
            // counts and adds nothing to the dictionary.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_LiveMake rd = new Tab_LiveMake();
                    // Each line reads a fixed column into its own field, so the order of these
                    // assignments does not affect the result.
                    rd.m_DrawingJiPin = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DRAWINGJIPIN] );
                    rd.m_DrawingNormal = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DRAWINGNORMAL] );
                    rd.m_DrawingShenPin = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DRAWINGSHENPIN] );
                    rd.m_FormularIdJiPin = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_FORMULARIDJIPIN] );
                    rd.m_FormularIdNormal = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_FORMULARIDNORMAL] );
                    rd.m_FormularIdShenPin = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_FORMULARIDSHENPIN] );
                    rd.m_IconItem = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ICONITEM] );
                    rd.m_Id = TableManager.ConvertToInt32( valuesList[ (int)_ID.ID_ID]);
                    rd.m_Money = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MONEY] );
                    // Name is stored exactly as the row string, with no conversion; every other
                    // field goes through TableManager.ConvertToInt32.
                    rd.m_Name = valuesList[ (int)_ID.ID_NAME];
                    rd.m_Stamina = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_STAMINA] );
                    rd.m_StuffCount[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_STUFFCOUNT1] );
                    rd.m_StuffCount[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_STUFFCOUNT2] );
                    rd.m_StuffID[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_STUFFID1] );
                    rd.m_StuffID[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_STUFFID2] );
                    rd.m_SubjoinStufCount = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SUBJOINSTUFCOUNT] );
                    rd.m_SubjoinStufId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SUBJOINSTUFID] );
                    rd.m_Type = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TYPE] );
                    // Rows with the same skey pile up in one list in arrival order; the parsed Id
                    // plays no part in where the record goes.
                    if (_hash.ContainsKey(skey))
                    {
                        List<object> subList = _hash[skey];
                        subList.Add(rd);
                    }
                    else
                    {
                        List<object> subList2 = new List<object>();
                        subList2.Add(rd);
                        _hash.Add(skey, subList2);
                    }
        }
    }
}
