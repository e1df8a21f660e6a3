/*
 * Holds one row of Table/LevelUp.txt, nine integer columns, and loads rows into a shared
 * dictionary. LoadTable passes the path and SerializableTable to TableManager.ReaderPList.
 * SerializableTable rejects rows whose length is not 10, parses each used column with
 * TableManager.ConvertToInt32 and appends the record under the row key. The fields have no
 * setters, so a record cannot change once built.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_LevelUp
    {
        const string TAB_FILE_DATA = "Table/LevelUp.txt";
        int m_AddSkillPoint;
        int m_AddTalentPoint;
        int m_ExpNeed;
        int m_FellowExpNeed;
        int m_Id;
        int m_SkillWashTimes;
        int m_Stamina;
        int m_TalentWashTimes;
        int m_TalismanEnergy;

        /// <summary>
        /// Position 1 is skipped and never read, but MAX_RECORD still counts it, so a valid row has
        /// 10 values of which 9 are parsed.
        /// </summary>
        enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_EXPNEED = 2,
            ID_FELLOWEXPNEED = 3,
            ID_ADDSKILLPOINT = 4,
            ID_STAMINA = 5,
            ID_TALISMANENERGY = 6,
            ID_ADDTALENTPOINT = 7,
            ID_SKILLWASHTIMES = 8,
            ID_TALENTWASHTIMES = 9,
            MAX_RECORD = 10,
        };

        public Tab_LevelUp()
        {
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int AddSkillPoint
        {
            get
            {
                return m_AddSkillPoint;
            }
        }

        public int AddTalentPoint
        {
            get
            {
                return m_AddTalentPoint;
            }
        }

        public int ExpNeed
        {
            get
            {
                return m_ExpNeed;
            }
        }

        public int FellowExpNeed
        {
            get
            {
                return m_FellowExpNeed;
            }
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
        }

        public int SkillWashTimes
        {
            get
            {
                return m_SkillWashTimes;
            }
        }

        public int Stamina
        {
            get
            {
                return m_Stamina;
            }
        }

        public int TalentWashTimes
        {
            get
            {
                return m_TalentWashTimes;
            }
        }

        public int TalismanEnergy
        {
            get
            {
                return m_TalismanEnergy;
            }
        }

        /// <summary>
        /// Returns true or throws a TableException naming the file; it never returns false.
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
        /// skey alone chooses the dictionary entry; the parsed Id is stored but not checked against
        /// it.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
        {
            // A row of 9 or 11 values throws here, before any field is parsed, with the expected
            // and actual counts in the message.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_LevelUp rd = new Tab_LevelUp();
                    rd.m_AddSkillPoint = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ADDSKILLPOINT] );
                    rd.m_AddTalentPoint = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ADDTALENTPOINT] );
                    rd.m_ExpNeed = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_EXPNEED] );
                    rd.m_FellowExpNeed = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_FELLOWEXPNEED] );
                    rd.m_Id = TableManager.ConvertToInt32( valuesList[ (int)_ID.ID_ID]);
                    rd.m_SkillWashTimes = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLWASHTIMES] );
                    rd.m_Stamina = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_STAMINA] );
                    rd.m_TalentWashTimes = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TALENTWASHTIMES] );
                    rd.m_TalismanEnergy = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TALISMANENERGY] );
                    // A second row under the same key is appended to the existing list, not
                    // substituted, so a lookup by key may find several records.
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
