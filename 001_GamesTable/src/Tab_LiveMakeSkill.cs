/*
 * Holds one row of Table/LiveMakeSkill.txt, six integer columns, and loads rows by handing
 * SerializableTable to TableManager.ReaderPList. Each accepted row becomes a new read-only
 * instance appended under its key.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_LiveMakeSkill
    {
        const string TAB_FILE_DATA = "Table/LiveMakeSkill.txt";
        int m_Id;
        int m_IsZhuan;
        int m_MasteryExp;
        int m_MasteryMoney;
        int m_OpenLevel;
        int m_Type;

        /// <summary>
        /// A row needs 7 values: positions 0 and 2 to 6 are parsed, and position 1 is counted by
        /// MAX_RECORD but never read. Inserting a column means shifting the later positions and
        /// raising MAX_RECORD together.
        /// </summary>
        enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_TYPE = 2,
            ID_ISZHUAN = 3,
            ID_MASTERYMONEY = 4,
            ID_MASTERYEXP = 5,
            ID_OPENLEVEL = 6,
            MAX_RECORD = 7,
        };

        public Tab_LiveMakeSkill()
        {
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
        }

        public int IsZhuan
        {
            get
            {
                return m_IsZhuan;
            }
        }

        public int MasteryExp
        {
            get
            {
                return m_MasteryExp;
            }
        }

        public int MasteryMoney
        {
            get
            {
                return m_MasteryMoney;
            }
        }

        public int OpenLevel
        {
            get
            {
                return m_OpenLevel;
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
        /// Never returns false: a failed read throws a TableException naming the file.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object> > _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!",  GetInstanceFile());
            }
            return true;
        }


        /// <summary>
        /// Rejects any row whose length is not 7 before creating a record, then converts each used
        /// column with TableManager.ConvertToInt32. The record goes into the list for skey, which
        /// is created on the first row with that key; later rows with the same key are appended,
        /// not replaced.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
        {
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_LiveMakeSkill rd = new Tab_LiveMakeSkill();
                    rd.m_Id = TableManager.ConvertToInt32( valuesList[ (int)_ID.ID_ID]);
                    // IsZhuan is kept as a plain int; nothing here limits it to 0 or 1.
                    rd.m_IsZhuan = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISZHUAN] );
                    rd.m_MasteryExp = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MASTERYEXP] );
                    rd.m_MasteryMoney = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MASTERYMONEY] );
                    rd.m_OpenLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_OPENLEVEL] );
                    rd.m_Type = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TYPE] );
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
