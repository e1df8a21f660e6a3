/*
 * Turns the text table at Table/ItemVisual.txt into Tab_ItemVisual records, each holding an id and
 * two five-element arrays of model ids. LoadTable passes the path, SerializableTable and the
 * caller's dictionary to TableManager.ReaderPList. SerializableTable requires exactly 12 fields,
 * converts them to integers and appends the record to the list under its key. Callers read the
 * arrays through count and by-index getters, which return -1 outside 0 to 4.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Games.Table
{
    [Serializable]
    public class Tab_ItemVisual
    {
        /// <summary>
        /// Column 0 is the id, 2-6 hold MALE1-5 and 7-11 hold FEMALE1-5. Position 1 is never read,
        /// and MAX_RECORD 12 is the required field count.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_AVATARMODELID_MALE1 = 2,
            ID_AVATARMODELID_MALE2 = 3,
            ID_AVATARMODELID_MALE3 = 4,
            ID_AVATARMODELID_MALE4 = 5,
            ID_AVATARMODELID_MALE5 = 6,
            ID_AVATARMODELID_FEMALE1 = 7,
            ID_AVATARMODELID_FEMALE2 = 8,
            ID_AVATARMODELID_FEMALE3 = 9,
            ID_AVATARMODELID_FEMALE4 = 10,
            ID_AVATARMODELID_FEMALE5 = 11,

            // Max ID
            MAX_RECORD = 12
        } ;

        private const string TAB_FILE_DATA = "Table/ItemVisual.txt";
        private int m_Id;
        /// <summary>
        /// Both arrays have five slots, matching their count methods and the five columns copied
        /// into each.
        /// </summary>
        private int[] m_AvatarModelIdFemale = new int[5];
        private int[] m_AvatarModelIdMale = new int[5];

        /// <summary>
        /// Returns true or throws when ReaderPList reports failure; it never returns false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), Tab_ItemVisual.SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// Column c from 2 to 6 lands in m_AvatarModelIdMale[c - 2], and c from 7 to 11 lands in
        /// m_AvatarModelIdFemale[c - 7]. For example, FEMALE1 at column 7 goes to index 0. Records
        /// sharing skey are appended to one list in call order.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // Any length other than 12 throws before the fixed positions are read.
            if (valuesList.Length != (int) _ID.MAX_RECORD)
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                                                 GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

            var data = new Tab_ItemVisual();
            data.m_AvatarModelIdFemale[0] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_AVATARMODELID_FEMALE1]);
            data.m_AvatarModelIdFemale[1] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_AVATARMODELID_FEMALE2]);
            data.m_AvatarModelIdFemale[2] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_AVATARMODELID_FEMALE3]);
            data.m_AvatarModelIdFemale[3] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_AVATARMODELID_FEMALE4]);
            data.m_AvatarModelIdFemale[4] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_AVATARMODELID_FEMALE5]);
            data.m_AvatarModelIdMale[0] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_AVATARMODELID_MALE1]);
            data.m_AvatarModelIdMale[1] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_AVATARMODELID_MALE2]);
            data.m_AvatarModelIdMale[2] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_AVATARMODELID_MALE3]);
            data.m_AvatarModelIdMale[3] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_AVATARMODELID_MALE4]);
            data.m_AvatarModelIdMale[4] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_AVATARMODELID_MALE5]);
            data.m_Id = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ID]);
            if (_hash.ContainsKey(skey))
            {
                var v = _hash[skey];
                v.Add(data);
            }
            else
            {
                var v = new List<object> {data};
                _hash.Add(skey, v);
            }
        }

        public int getAvatarModelIdFemaleCount()
        {
            return 5;
        }

        /// <summary>
        /// Indices outside 0 to 4, such as 5, return -1 instead of throwing; the male getter below
        /// follows the same rule.
        /// </summary>
        public int GetAvatarModelIdFemalebyIndex(int idx)
        {
            if (idx >= 0 && idx < 5)
            {
                return m_AvatarModelIdFemale[idx];
            }
            return -1;
        }

        public int getAvatarModelIdMaleCount()
        {
            return 5;
        }

        public int GetAvatarModelIdMalebyIndex(int idx)
        {
            if (idx >= 0 && idx < 5)
            {
                return m_AvatarModelIdMale[idx];
            }
            return -1;
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
        }
    }
}
