/*
 * Turns the text table at Table/Impact.txt into Tab_Impact records and exposes their values
 * read-only. LoadTable passes the file path, SerializableTable and the caller's dictionary to
 * TableManager.ReaderPList. SerializableTable checks that a field array has exactly 58 entries and
 * reads each value at the position named in _ID. It then appends the new record to the list stored
 * under its key. After loading, values are only read through properties and by-index getters, and
 * those getters return -1 for any index outside their fixed-size array.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Games.Table
{
    /// <summary>
    /// Marked serializable so the runtime serializer can store instances, including the private
    /// fields that hold the parsed values.
    /// </summary>
    [Serializable]
    public class Tab_Impact
    {
        /// <summary>
        /// Column positions within one field array: each member's value is the index read from
        /// valuesList. Position 1 has no member and is never read. MAX_RECORD is the exact field
        /// count a record must have, one past the highest position 57.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            /// <summary>
            /// The record's own id comes from column 0 and is stored apart from the dictionary key
            /// skey passed to SerializableTable; nothing here checks that the two agree.
            /// </summary>
            ID_ID = 0,
            ID_NAME = 2,
            ID_IMPACTDEC = 3,
            ID_ISFOREVER = 4,
            ID_MAXOVERLAYCOUNT = 5,
            ID_MAXIMPACTCOUNT = 6,
            ID_ISNEEDNOTICECLIENT = 7,
            ID_IMPACTICON = 8,
            ID_ISICONAWAYSSHOW = 9,
            ID_TARICONPROI = 10,
            ID_SELFICONPROI = 11,
            ID_IMPACTCLASS = 12,
            ID_IMPACTSUBCLASS = 13,
            ID_LOGICID = 14,
            ID_DELAYTIME = 15,
            ID_EFFECTID = 16,
            ID_PLAYTIME = 17,
            ID_ISREMOVEEFFECTFADEOUT = 18,
            ID_FADEOUTRULE = 19,
            ID_MUTEXCOLLECTIONID = 20,
            ID_MUTEXPRIORITY = 21,
            ID_ISCANBEDISPEL = 22,
            /// <summary>
            /// Columns 23-25, 26-28 and 29-31 fill three three-element arrays in order, so each _01
            /// member lands at index 0 and each _03 member at index 2.
            /// </summary>
            ID_REFIXCONTINUETIMETALENTBASEID_01 = 23,
            ID_REFIXCONTINUETIMETALENTBASEID_02 = 24,
            ID_REFIXCONTINUETIMETALENTBASEID_03 = 25,
            ID_REFIXEFFECTRATETALENTBASEID_01 = 26,
            ID_REFIXEFFECTRATETALENTBASEID_02 = 27,
            ID_REFIXEFFECTRATETALENTBASEID_03 = 28,
            ID_ADDSUBIMPTALENTBASEID_01 = 29,
            ID_ADDSUBIMPTALENTBASEID_02 = 30,
            ID_ADDSUBIMPTALENTBASEID_03 = 31,
            ID_IMPACTTARGETTYPE = 32,
            /// <summary>
            /// The 25 parameter columns run from 33 to 57 and map to m_ParamValue[column - 33]; for
            /// example ID_PARAMVALUE_10 at position 42 lands in index 9.
            /// </summary>
            ID_PARAMVALUE_01 = 33,
            ID_PARAMVALUE_02 = 34,
            ID_PARAMVALUE_03 = 35,
            ID_PARAMVALUE_04 = 36,
            ID_PARAMVALUE_05 = 37,
            ID_PARAMVALUE_06 = 38,
            ID_PARAMVALUE_07 = 39,
            ID_PARAMVALUE_08 = 40,
            ID_PARAMVALUE_09 = 41,
            ID_PARAMVALUE_10 = 42,
            ID_PARAMVALUE_11 = 43,
            ID_PARAMVALUE_12 = 44,
            ID_PARAMVALUE_13 = 45,
            ID_PARAMVALUE_14 = 46,
            ID_PARAMVALUE_15 = 47,
            ID_PARAMVALUE_16 = 48,
            ID_PARAMVALUE_17 = 49,
            ID_PARAMVALUE_18 = 50,
            ID_PARAMVALUE_19 = 51,
            ID_PARAMVALUE_20 = 52,
            ID_PARAMVALUE_21 = 53,
            ID_PARAMVALUE_22 = 54,
            ID_PARAMVALUE_23 = 55,
            ID_PARAMVALUE_24 = 56,
            ID_PARAMVALUE_25 = 57,

            // Max ID
            MAX_RECORD = 58
        } ;

        /// <summary>
        /// Relative path handed to TableManager.ReaderPList and repeated in both load error
        /// messages through GetInstanceFile.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/Impact.txt";
        /// <summary>
        /// Each scalar field holds one converted column and is written only by SerializableTable on
        /// a freshly created instance, so a loaded record is not changed by this class afterwards.
        /// </summary>
        private int m_DelayTime;
        private int m_EffectId;
        private int m_FadeOutRule;
        private int m_Id;
        private int m_ImpactClass;
        /// <summary>
        /// Text columns such as this one, the icon and the name are kept as the raw strings from
        /// the field array, with no conversion or trimming.
        /// </summary>
        private string m_ImpactDec;
        private string m_ImpactIcon;
        private int m_ImpactSubClass;
        private int m_ImpactTargetType;
        private int m_IsCanBeDispel;
        private int m_IsForever;
        private int m_IsIconAwaysShow;
        private int m_IsNeedNoticeClient;
        private int m_IsRemoveEffectFadeOut;
        private int m_LogicID;
        private int m_MaxImpactCount;
        private int m_MaxOverlayCount;
        private int m_MutexcollectionId;
        private int m_Mutexpriority;
        private string m_Name;
        private int m_PlayTime;
        private int m_SelfIconProi;
        private int m_TarIconProi;
        /// <summary>
        /// These arrays are fixed in size. Each size must match the constant returned by the
        /// matching get...Count method and the number of columns copied in, so changing one means
        /// changing all three.
        /// </summary>
        private int[] m_AddSubImpTalentBaseId = new int[3];
        private int[] m_ParamValue = new int[25];
        private int[] m_RefixContinueTimeTalentBaseId = new int[3];
        private int[] m_RefixEffectRateTalentBaseId = new int[3];

        /// <summary>
        /// Returns true or throws. When ReaderPList reports failure, the exception built by
        /// TableException.ErrorReader is thrown, so callers never receive false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            // SerializableTable is passed as the callback that turns field arrays into Tab_Impact
            // records for the dictionary.
            if (!TableManager.ReaderPList(GetInstanceFile(), Tab_Impact.SerializableTable, _tab))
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
        /// Builds one Tab_Impact from valuesList and files it under skey. Every numeric column goes
        /// through TableManager.ConvertToInt32, while string columns are stored unchanged. Records
        /// sharing the same skey accumulate in one list in call order rather than replacing each
        /// other, so a key can map to several records.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // Rejects any array whose length is not exactly 58 before indexing, so the fixed
            // positions below never run past the end; for example, a 57-field array throws here
            // instead of failing at position 57.
            if (valuesList.Length != (int) _ID.MAX_RECORD)
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                                                 GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

            // The assignments follow field-name order rather than column order. Each one reads its
            // own position, so they can be reordered freely.
            var data = new Tab_Impact();
            data.m_AddSubImpTalentBaseId[0] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ADDSUBIMPTALENTBASEID_01]);
            data.m_AddSubImpTalentBaseId[1] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ADDSUBIMPTALENTBASEID_02]);
            data.m_AddSubImpTalentBaseId[2] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ADDSUBIMPTALENTBASEID_03]);
            data.m_DelayTime = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_DELAYTIME]);
            data.m_EffectId = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_EFFECTID]);
            data.m_FadeOutRule = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_FADEOUTRULE]);
            data.m_Id = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ID]);
            data.m_ImpactClass = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_IMPACTCLASS]);
            data.m_ImpactDec = valuesList[(int) _ID.ID_IMPACTDEC];
            data.m_ImpactIcon = valuesList[(int) _ID.ID_IMPACTICON];
            data.m_ImpactSubClass = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_IMPACTSUBCLASS]);
            data.m_ImpactTargetType = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_IMPACTTARGETTYPE]);
            data.m_IsCanBeDispel = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ISCANBEDISPEL]);
            data.m_IsForever = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ISFOREVER]);
            data.m_IsIconAwaysShow = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ISICONAWAYSSHOW]);
            data.m_IsNeedNoticeClient = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ISNEEDNOTICECLIENT]);
            data.m_IsRemoveEffectFadeOut = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_ISREMOVEEFFECTFADEOUT]);
            data.m_LogicID = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_LOGICID]);
            data.m_MaxImpactCount = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_MAXIMPACTCOUNT]);
            data.m_MaxOverlayCount = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_MAXOVERLAYCOUNT]);
            data.m_MutexcollectionId = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_MUTEXCOLLECTIONID]);
            data.m_Mutexpriority = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_MUTEXPRIORITY]);
            data.m_Name = valuesList[(int) _ID.ID_NAME];
            data.m_ParamValue[0] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_01]);
            data.m_ParamValue[1] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_02]);
            data.m_ParamValue[2] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_03]);
            data.m_ParamValue[3] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_04]);
            data.m_ParamValue[4] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_05]);
            data.m_ParamValue[5] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_06]);
            data.m_ParamValue[6] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_07]);
            data.m_ParamValue[7] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_08]);
            data.m_ParamValue[8] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_09]);
            data.m_ParamValue[9] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_10]);
            data.m_ParamValue[10] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_11]);
            data.m_ParamValue[11] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_12]);
            data.m_ParamValue[12] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_13]);
            data.m_ParamValue[13] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_14]);
            data.m_ParamValue[14] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_15]);
            data.m_ParamValue[15] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_16]);
            data.m_ParamValue[16] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_17]);
            data.m_ParamValue[17] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_18]);
            data.m_ParamValue[18] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_19]);
            data.m_ParamValue[19] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_20]);
            data.m_ParamValue[20] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_21]);
            data.m_ParamValue[21] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_22]);
            data.m_ParamValue[22] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_23]);
            data.m_ParamValue[23] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_24]);
            data.m_ParamValue[24] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PARAMVALUE_25]);
            data.m_PlayTime = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_PLAYTIME]);
            data.m_RefixContinueTimeTalentBaseId[0] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_REFIXCONTINUETIMETALENTBASEID_01]);
            data.m_RefixContinueTimeTalentBaseId[1] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_REFIXCONTINUETIMETALENTBASEID_02]);
            data.m_RefixContinueTimeTalentBaseId[2] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_REFIXCONTINUETIMETALENTBASEID_03]);
            data.m_RefixEffectRateTalentBaseId[0] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_REFIXEFFECTRATETALENTBASEID_01]);
            data.m_RefixEffectRateTalentBaseId[1] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_REFIXEFFECTRATETALENTBASEID_02]);
            data.m_RefixEffectRateTalentBaseId[2] = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_REFIXEFFECTRATETALENTBASEID_03]);
            data.m_SelfIconProi = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_SELFICONPROI]);
            data.m_TarIconProi = TableManager.ConvertToInt32(valuesList[(int) _ID.ID_TARICONPROI]);
            // The first record for a key creates its list; every later record with that key is
            // appended to the existing list.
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

        /// <summary>
        /// Constant 3, which must stay equal to the length of m_AddSubImpTalentBaseId and to the
        /// three columns 29 to 31.
        /// </summary>
        public int getAddSubImpTalentBaseIdCount()
        {
            return 3;
        }

        /// <summary>
        /// Returns the element at idx for 0 to 2. Any other index, such as 3 or -1, returns -1
        /// instead of throwing.
        /// </summary>
        public int GetAddSubImpTalentBaseIdbyIndex(int idx)
        {
            if (idx >= 0 && idx < 3)
            {
                return m_AddSubImpTalentBaseId[idx];
            }
            return -1;
        }

        /// <summary>
        /// Read-only accessors return the values converted at load time; none of them recompute or
        /// validate anything.
        /// </summary>
        public int DelayTime
        {
            get
            {
                return m_DelayTime;
            }
        }

        public int EffectId
        {
            get
            {
                return m_EffectId;
            }
        }

        public int FadeOutRule
        {
            get
            {
                return m_FadeOutRule;
            }
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
        }

        public int ImpactClass
        {
            get
            {
                return m_ImpactClass;
            }
        }

        public string ImpactDec
        {
            get
            {
                return m_ImpactDec;
            }
        }

        public string ImpactIcon
        {
            get
            {
                return m_ImpactIcon;
            }
        }

        public int ImpactSubClass
        {
            get
            {
                return m_ImpactSubClass;
            }
        }

        public int ImpactTargetType
        {
            get
            {
                return m_ImpactTargetType;
            }
        }

        public int IsCanBeDispel
        {
            get
            {
                return m_IsCanBeDispel;
            }
        }

        public int IsForever
        {
            get
            {
                return m_IsForever;
            }
        }

        public int IsIconAwaysShow
        {
            get
            {
                return m_IsIconAwaysShow;
            }
        }

        public int IsNeedNoticeClient
        {
            get
            {
                return m_IsNeedNoticeClient;
            }
        }

        public int IsRemoveEffectFadeOut
        {
            get
            {
                return m_IsRemoveEffectFadeOut;
            }
        }

        public int LogicID
        {
            get
            {
                return m_LogicID;
            }
        }

        public int MaxImpactCount
        {
            get
            {
                return m_MaxImpactCount;
            }
        }

        public int MaxOverlayCount
        {
            get
            {
                return m_MaxOverlayCount;
            }
        }

        public int MutexcollectionId
        {
            get
            {
                return m_MutexcollectionId;
            }
        }

        public int Mutexpriority
        {
            get
            {
                return m_Mutexpriority;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// Fixed at 25, matching the length of m_ParamValue and the 25 columns 33 to 57.
        /// </summary>
        public int getParamValueCount()
        {
            return 25;
        }

        /// <summary>
        /// Valid idx runs from 0 to 24. Idx 24 returns the value read from column 57, while idx 25
        /// returns -1 without touching the array.
        /// </summary>
        public int GetParamValuebyIndex(int idx)
        {
            if (idx >= 0 && idx < 25)
            {
                return m_ParamValue[idx];
            }
            return -1;
        }

        public int PlayTime
        {
            get
            {
                return m_PlayTime;
            }
        }

        /// <summary>
        /// Constant 3, tied to m_RefixContinueTimeTalentBaseId and its columns 23 to 25.
        /// </summary>
        public int getRefixContinueTimeTalentBaseIdCount()
        {
            return 3;
        }

        /// <summary>
        /// Indices 0 to 2 return the values from columns 23 to 25 in order; anything else returns
        /// -1.
        /// </summary>
        public int GetRefixContinueTimeTalentBaseIdbyIndex(int idx)
        {
            if (idx >= 0 && idx < 3)
            {
                return m_RefixContinueTimeTalentBaseId[idx];
            }
            return -1;
        }

        /// <summary>
        /// Constant 3, tied to m_RefixEffectRateTalentBaseId and its columns 26 to 28.
        /// </summary>
        public int getRefixEffectRateTalentBaseIdCount()
        {
            return 3;
        }

        /// <summary>
        /// Indices 0 to 2 return the values from columns 26 to 28 in order; anything else, for
        /// example 3, returns -1.
        /// </summary>
        public int GetRefixEffectRateTalentBaseIdbyIndex(int idx)
        {
            if (idx >= 0 && idx < 3)
            {
                return m_RefixEffectRateTalentBaseId[idx];
            }
            return -1;
        }

        public int SelfIconProi
        {
            get
            {
                return m_SelfIconProi;
            }
        }

        public int TarIconProi
        {
            get
            {
                return m_TarIconProi;
            }
        }
    }
}
