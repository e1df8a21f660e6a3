
/*
 * Turns each row of the SnareObjInfo text table into a read-only record and files it in a shared
 * dictionary under an int key that the reader supplies. LoadTable passes SerializableTable to
 * TableManager.ReaderPList as a delegate, so the reader drives the parsing by calling it with each
 * row's split columns. Each call checks the column count, converts the columns into fields and
 * appends the new object to the list for its key. Afterwards callers read values only through the
 * getter properties and the bounds-checked ByIndex methods, because every field is private and is
 * written only in the parser.
 */
using System;
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Games.Table
{
    /// <summary>
    /// Sys_SnareObjInfo.
    /// </summary>
    [System.SerializableAttribute()]
    public class Tab_SnareObjInfo
    {
        /// <summary>
        /// parse value from string table!!!
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _hash)
        {
            // A row must have exactly 37 columns, which is the value of MAX_RECORD in _ID. A
            // shorter or longer row raises the exception built by ErrorReader rather than being
            // padded or cut. Adding a column means changing this literal, MAX_RECORD and the array
            // sizes together.
            if ((valuesList.Length != 37))
            {
                // The message reports the file path, the expected count taken from MAX_RECORD and
                // the count actually read, for example 37 against 36 for a row with 36 columns.
                throw Games.Table.TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", Games.Table.Tab_SnareObjInfo.GetInstanceFile(), Games.Table.Tab_SnareObjInfo._ID.MAX_RECORD, valuesList.Length);
            }
            // Each row gets its own new instance. The fixed-size arrays come from the field
            // initializers, so the indexed writes below stay in bounds only while those sizes (3,
            // 2, 3, 2, 6 and 3) match the indexes used here.
            Tab_SnareObjInfo temp = new Tab_SnareObjInfo();
            // The assignments are ordered by field name, not by column. Columns 13, 14 and 15 fill
            // slots 0, 1 and 2 of the activate-effect array. Column 1 is not read anywhere in this
            // method.
            temp.m_ActivateEffectId[0] = Games.Table.TableManager.ConvertToInt32(valuesList[13]);
            temp.m_ActivateEffectId[1] = Games.Table.TableManager.ConvertToInt32(valuesList[14]);
            temp.m_ActivateEffectId[2] = Games.Table.TableManager.ConvertToInt32(valuesList[15]);
            temp.m_ActivateModel = Games.Table.TableManager.ConvertToInt32(valuesList[23]); // ActivateModel;
            temp.m_ActivateScanParam[0] = Games.Table.TableManager.ConvertToInt32(valuesList[24]);
            temp.m_ActivateScanParam[1] = Games.Table.TableManager.ConvertToInt32(valuesList[25]);
            temp.m_ActivateSoundId = Games.Table.TableManager.ConvertToInt32(valuesList[16]);
            temp.m_DeadEffectId[0] = Games.Table.TableManager.ConvertToInt32(valuesList[17]);
            temp.m_DeadEffectId[1] = Games.Table.TableManager.ConvertToInt32(valuesList[18]);
            temp.m_DeadEffectId[2] = Games.Table.TableManager.ConvertToInt32(valuesList[19]);
            temp.m_DeadSoundId = Games.Table.TableManager.ConvertToInt32(valuesList[20]);
            temp.m_DelayTime = Games.Table.TableManager.ConvertToInt32(valuesList[22]);
            // Column 36 is the only one converted with ConvertToSingle, so DynaEffectTime alone
            // can hold a fraction. Every other numeric column goes through ConvertToInt32.
            temp.m_DynaEffectTime = Games.Table.TableManager.ConvertToSingle(valuesList[36]);
            temp.m_DynaRangEffectType = Games.Table.TableManager.ConvertToInt32(valuesList[33]);
            temp.m_DynaRangeEffectPara[0] = Games.Table.TableManager.ConvertToInt32(valuesList[34]);
            temp.m_DynaRangeEffectPara[1] = Games.Table.TableManager.ConvertToInt32(valuesList[35]);
            temp.m_Id = Games.Table.TableManager.ConvertToInt32(valuesList[0]);
            temp.m_ImpactIndex[0] = Games.Table.TableManager.ConvertToInt32(valuesList[27]);
            temp.m_ImpactIndex[1] = Games.Table.TableManager.ConvertToInt32(valuesList[28]);
            temp.m_ImpactIndex[2] = Games.Table.TableManager.ConvertToInt32(valuesList[29]);
            temp.m_ImpactIndex[3] = Games.Table.TableManager.ConvertToInt32(valuesList[30]);
            temp.m_ImpactIndex[4] = Games.Table.TableManager.ConvertToInt32(valuesList[31]);
            temp.m_ImpactIndex[5] = Games.Table.TableManager.ConvertToInt32(valuesList[32]);
            // The Is* columns 3 through 8 are stored as ints, not bools. Their getters return the
            // raw number unchanged, so callers decide how to interpret it.
            temp.m_IsActivateCanSee = Games.Table.TableManager.ConvertToInt32(valuesList[4]); // IsActivateCanSee;
            temp.m_IsDelAfterEffect = Games.Table.TableManager.ConvertToInt32(valuesList[7]); // IsDelAfterEffect;
            temp.m_IsDelOwnerLeave = Games.Table.TableManager.ConvertToInt32(valuesList[6]); // IsDelOwnerLeave;
            temp.m_IsEffectMustShow = Games.Table.TableManager.ConvertToInt32(valuesList[8]); // IsEffectMustShow;
            temp.m_IsNeedSetFaceTo = Games.Table.TableManager.ConvertToInt32(valuesList[5]); // IsNeedSetFaceTo;
            temp.m_IsOwnerCanSee = Games.Table.TableManager.ConvertToInt32(valuesList[3]); // IsOwnerCanSee;
            temp.m_LifeTime = Games.Table.TableManager.ConvertToInt32(valuesList[21]);
            temp.m_NoActiveEffectId[0] = Games.Table.TableManager.ConvertToInt32(valuesList[9]);
            temp.m_NoActiveEffectId[1] = Games.Table.TableManager.ConvertToInt32(valuesList[10]);
            temp.m_NoActiveEffectId[2] = Games.Table.TableManager.ConvertToInt32(valuesList[11]);
            temp.m_NoActiveSoundId = Games.Table.TableManager.ConvertToInt32(valuesList[12]);
            temp.m_StealthLev = Games.Table.TableManager.ConvertToInt32(valuesList[2]); // StealthLev;
            temp.m_TargetType = Games.Table.TableManager.ConvertToInt32(valuesList[26]); // TargetType;
            // Rows that share an skey are not rejected. Each one is appended to the existing list,
            // so one key can map to several records, kept in the order the reader delivered them.
            if (_hash.ContainsKey(skey))
            {
                System.Collections.Generic.List<object> v = _hash[skey];
                v.Add(temp);
            }
            else
            {
                // The first row for a key creates the list that later rows with the same key join.
                System.Collections.Generic.List<object> v = new System.Collections.Generic.List<object>();
                v.Add(temp);
                _hash.Add(skey, v);
            }
        }

        /// <summary>
        /// ID
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,

            /// <summary>
            /// These values mirror the column positions that the parser reads by literal index, but
            /// the parser never uses them. Only MAX_RECORD is referenced, in the count-mismatch
            /// message. Index 1 has no entry, matching the column that is skipped.
            /// </summary>
            ID_ID = 0,
            ID_STEALTHLEV = 2,
            ID_ISOWNERCANSEE = 3,
            ID_ISACTIVATECANSEE = 4,
            ID_ISNEEDSETFACETO = 5,
            ID_ISDELOWNERLEAVE = 6,
            ID_ISDELAFTEREFFECT = 7,
            ID_ISEFFECTMUSTSHOW = 8,
            ID_NOACTIVEEFFECTID1 = 9,
            ID_NOACTIVEEFFECTID2 = 10,
            ID_NOACTIVEEFFECTID3 = 11,
            ID_NOACTIVESOUNDID = 12,
            ID_ACTIVATEEFFECTID1 = 13,
            ID_ACTIVATEEFFECTID2 = 14,
            ID_ACTIVATEEFFECTID3 = 15,
            ID_ACTIVATESOUNDID = 16,
            ID_DEADEFFECTID1 = 17,
            ID_DEADEFFECTID2 = 18,
            ID_DEADEFFECTID3 = 19,
            ID_DEADSOUNDID = 20,
            ID_LIFETIME = 21,
            ID_DELAYTIME = 22,
            ID_ACTIVATEMODEL = 23,
            ID_ACTIVATESCANPARAM1 = 24,
            ID_ACTIVATESCANPARAM2 = 25,
            ID_TARGETTYPE = 26,
            ID_IMPACTINDEX1 = 27,
            ID_IMPACTINDEX2 = 28,
            ID_IMPACTINDEX3 = 29,
            ID_IMPACTINDEX4 = 30,
            ID_IMPACTINDEX5 = 31,
            ID_IMPACTINDEX6 = 32,
            ID_DYNARANGEFFECTTYPE = 33,
            ID_DYNARANGEEFFECTPARA1 = 34,
            ID_DYNARANGEEFFECTPARA2 = 35,
            ID_DYNAEFFECTTIME = 36,
            /// <summary>
            /// Must equal the column count required by the check at the top of SerializableTable.
            /// </summary>
            MAX_RECORD = 37,
        }

        /// <summary>
        /// Wraps SerializableTable in the SerializableTable delegate and lets ReaderPList fill _tab
        /// from the file. A false result from ReaderPList is turned into an exception, so whenever
        /// this method returns, it returns true.
        /// </summary>
        public static bool LoadTable(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _tab)
        {
            // The method group is passed as a delegate so that ReaderPList can invoke the row
            // parser itself.
            SerializableTable CallFun = new SerializableTable(Games.Table.Tab_SnareObjInfo.SerializableTable);
            if ((Games.Table.TableManager.ReaderPList(Games.Table.Tab_SnareObjInfo.GetInstanceFile(), CallFun, _tab) == false))
            {
                throw Games.Table.TableException.ErrorReader("Load File{0} Fail!!!", Games.Table.Tab_SnareObjInfo.GetInstanceFile());
            }
            return true;
        }

        /// <summary>
        /// TAB_FILE_DATA.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/SnareObjInfo.txt";

        /// <summary>
        /// get instance file path!
        /// </summary>
        public static string GetInstanceFile()
        {
            // The relative path is a constant shared by LoadTable and by both error messages.
            return Games.Table.Tab_SnareObjInfo.TAB_FILE_DATA;
        }

        /// <summary>
        /// Every field is private and assigned only in SerializableTable, so an instance does not
        /// change after it has been added to the dictionary.
        /// </summary>
        private int m_ActivateModel;

        private int m_ActivateSoundId;

        private int m_DeadSoundId;

        private int m_DelayTime;

        private float m_DynaEffectTime;

        private int m_DynaRangEffectType;

        private int m_Id;

        private int m_IsActivateCanSee;

        private int m_IsDelAfterEffect;

        private int m_IsDelOwnerLeave;

        private int m_IsEffectMustShow;

        private int m_IsNeedSetFaceTo;

        private int m_IsOwnerCanSee;

        private int m_LifeTime;

        private int m_NoActiveSoundId;

        private int m_StealthLev;

        private int m_TargetType;

        /// <summary>
        /// ActivateEffectId的内部存储变量
        /// </summary>
        private int[] m_ActivateEffectId = new int[3];

        /// <summary>
        /// 通过索引返回 ActivateEffectId的值
        /// @ idx [0,2]
        /// </summary>
        public int GetActivateEffectIdbyIndex(int idx)
        {
            // Any index outside 0 to 2 returns -1 instead of throwing; for example, idx 3 gives
            // -1. Because a stored value can also be -1, the result alone cannot tell an
            // out-of-range index apart from a real -1.
            if ((((idx >= 0) 
                        && (idx < 3)) == true))
            {
                return this.m_ActivateEffectId[idx];
            }
            return -1;
        }

        /// <summary>
        /// 获取ActivateEffectId的[0-2]计数
        /// </summary>
        public int getActivateEffectIdCount()
        {
            // Returns the fixed array length, not the number of filled entries. A row with only
            // its first effect set still reports 3.
            return 3;
        }

        public int ActivateModel
        {
            get
            {
                return this.m_ActivateModel;
            }
        }

        /// <summary>
        /// ActivateScanParam的内部存储变量
        /// </summary>
        private int[] m_ActivateScanParam = new int[2];

        /// <summary>
        /// 通过索引返回 ActivateScanParam的值
        /// @ idx [0,1]
        /// </summary>
        public int GetActivateScanParambyIndex(int idx)
        {
            // Valid indexes are 0 and 1, holding columns 24 and 25.
            if ((((idx >= 0) 
                        && (idx < 2)) == true))
            {
                return this.m_ActivateScanParam[idx];
            }
            return -1;
        }

        /// <summary>
        /// 获取ActivateScanParam的[0-1]计数
        /// </summary>
        public int getActivateScanParamCount()
        {
            return 2;
        }

        public int ActivateSoundId
        {
            get
            {
                return this.m_ActivateSoundId;
            }
        }

        /// <summary>
        /// DeadEffectId的内部存储变量
        /// </summary>
        private int[] m_DeadEffectId = new int[3];

        /// <summary>
        /// 通过索引返回 DeadEffectId的值
        /// @ idx [0,2]
        /// </summary>
        public int GetDeadEffectIdbyIndex(int idx)
        {
            // Slots 0 to 2 hold columns 17, 18 and 19; any other index returns -1.
            if ((((idx >= 0) 
                        && (idx < 3)) == true))
            {
                return this.m_DeadEffectId[idx];
            }
            return -1;
        }

        /// <summary>
        /// 获取DeadEffectId的[0-2]计数
        /// </summary>
        public int getDeadEffectIdCount()
        {
            return 3;
        }

        public int DeadSoundId
        {
            get
            {
                return this.m_DeadSoundId;
            }
        }

        public int DelayTime
        {
            get
            {
                return this.m_DelayTime;
            }
        }

        /// <summary>
        /// The only float property, read from column 36.
        /// </summary>
        public float DynaEffectTime
        {
            get
            {
                return this.m_DynaEffectTime;
            }
        }

        public int DynaRangEffectType
        {
            get
            {
                return this.m_DynaRangEffectType;
            }
        }

        /// <summary>
        /// DynaRangeEffectPara的内部存储变量
        /// </summary>
        private int[] m_DynaRangeEffectPara = new int[2];

        /// <summary>
        /// 通过索引返回 DynaRangeEffectPara的值
        /// @ idx [0,1]
        /// </summary>
        public int GetDynaRangeEffectParabyIndex(int idx)
        {
            // Slot 0 holds column 34 and slot 1 holds column 35.
            if ((((idx >= 0) 
                        && (idx < 2)) == true))
            {
                return this.m_DynaRangeEffectPara[idx];
            }
            return -1;
        }

        /// <summary>
        /// 获取DynaRangeEffectPara的[0-1]计数
        /// </summary>
        public int getDynaRangeEffectParaCount()
        {
            return 2;
        }

        /// <summary>
        /// Id is read from column 0. Within this code it is independent of skey: the dictionary key
        /// is whatever the reader passed in.
        /// </summary>
        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        /// <summary>
        /// ImpactIndex的内部存储变量
        /// </summary>
        private int[] m_ImpactIndex = new int[6];

        /// <summary>
        /// 通过索引返回 ImpactIndex的值
        /// @ idx [0,5]
        /// </summary>
        public int GetImpactIndexbyIndex(int idx)
        {
            // Six slots hold columns 27 to 32. idx 5 reads column 32, while idx 6 or -1 returns
            // -1.
            if ((((idx >= 0) 
                        && (idx < 6)) == true))
            {
                return this.m_ImpactIndex[idx];
            }
            return -1;
        }

        /// <summary>
        /// 获取ImpactIndex的[0-5]计数
        /// </summary>
        public int getImpactIndexCount()
        {
            return 6;
        }

        public int IsActivateCanSee
        {
            get
            {
                return this.m_IsActivateCanSee;
            }
        }

        public int IsDelAfterEffect
        {
            get
            {
                return this.m_IsDelAfterEffect;
            }
        }

        public int IsDelOwnerLeave
        {
            get
            {
                return this.m_IsDelOwnerLeave;
            }
        }

        public int IsEffectMustShow
        {
            get
            {
                return this.m_IsEffectMustShow;
            }
        }

        public int IsNeedSetFaceTo
        {
            get
            {
                return this.m_IsNeedSetFaceTo;
            }
        }

        public int IsOwnerCanSee
        {
            get
            {
                return this.m_IsOwnerCanSee;
            }
        }

        public int LifeTime
        {
            get
            {
                return this.m_LifeTime;
            }
        }

        /// <summary>
        /// NoActiveEffectId的内部存储变量
        /// </summary>
        private int[] m_NoActiveEffectId = new int[3];

        /// <summary>
        /// 通过索引返回 NoActiveEffectId的值
        /// @ idx [0,2]
        /// </summary>
        public int GetNoActiveEffectIdbyIndex(int idx)
        {
            // Slots 0 to 2 hold columns 9, 10 and 11.
            if ((((idx >= 0) 
                        && (idx < 3)) == true))
            {
                return this.m_NoActiveEffectId[idx];
            }
            return -1;
        }

        /// <summary>
        /// 获取NoActiveEffectId的[0-2]计数
        /// </summary>
        public int getNoActiveEffectIdCount()
        {
            return 3;
        }

        public int NoActiveSoundId
        {
            get
            {
                return this.m_NoActiveSoundId;
            }
        }

        public int StealthLev
        {
            get
            {
                return this.m_StealthLev;
            }
        }

        public int TargetType
        {
            get
            {
                return this.m_TargetType;
            }
        }
    }
}
