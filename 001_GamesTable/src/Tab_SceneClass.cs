/*
 * Turns each row of the scene-class table into a read-only Tab_SceneClass record and stores it in
 * a dictionary supplied by the caller. LoadTable passes the file path from GetInstanceFile and the
 * SerializableTable callback to TableManager.ReaderPList. SerializableTable takes one split row
 * and a key. It requires exactly 46 fields, converts them by fixed column number and appends the
 * record to the list kept under that key. Fields are written only inside SerializableTable, and
 * afterwards they are exposed only through getters and GetReliveTypebyIndex, so a record does not
 * change once it is built.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Marks the class for .NET serialization. Every field, including the three-slot m_ReliveType
    /// array, is part of the serialized state.
    /// </summary>
    [Serializable]
    public class Tab_SceneClass
    {
        /// <summary>
        /// The int fields are filled through TableManager.ConvertToInt32 and the float fields
        /// through ConvertToSingle. m_Name, m_Obstacle and m_SceneMapTexture keep the raw column
        /// text.
        /// </summary>
        private int m_BGMusic;
        private int m_CanUsePlanScene;
        private int m_ChangeTab;
        private int m_CopySceneID;
        private int m_CopySceneReEnterable;
        private int m_DamageRefixAreaIndex;
        private int m_EnterNoticeDicID;
        private int m_EnterSceneEffect;
        private float m_EntryX;
        private float m_EntryZ;
        private int m_GroupNormalSize;
        private int m_GroupPauseSize;
        private int m_GroupSlowSize;
        private int m_Id;
        private int m_IsBigWorldLoad;
        private int m_IsOriginalWorldLoad;
        private int m_LeaveSceneEffect;
        private int m_Length;
        private int m_MaxInstCount;
        private string m_Name;
        private string m_Obstacle;
        private float m_PlayerViewEdgeInc;
        private float m_PlayerViewRadius;
        private int m_PlayersMaxA;
        private int m_PlayersMaxB;
        private int m_PlayersMaxC;
        /// <summary>
        /// Created with three zero slots before parsing, then filled from columns 25, 26 and 27.
        /// The length 3 is repeated as a literal in getReliveTypeCount and GetReliveTypebyIndex, so
        /// all three places must agree.
        /// </summary>
        private int[] m_ReliveType = new int[3];
        private int m_ReliveEntryNum;
        private int m_ReliveOriginalNum;
        private int m_SafeAreaIndex;
        private float m_SafeX;
        private float m_SafeZ;
        private int m_SceneMapHeight;
        private int m_SceneMapLogicWidth;
        private string m_SceneMapTexture;
        private int m_SceneMapWidth;
        private int m_SceneResource;
        private int m_SceneRuleID;
        private float m_SeamlessOffSetX;
        private float m_SeamlessOffsetZ;
        private int m_Type;
        private int m_WMEnterLevelLimit;
        private int m_Width;
        /// <summary>
        /// Holds the same path that GetInstanceFile returns through its own literal, so renaming
        /// the file means editing both.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/SceneClass.txt";

        public Tab_SceneClass()
        {
        }

        /// <summary>
        /// The same path is used for reading and in both error messages, so a failure names the
        /// file being loaded.
        /// </summary>
        public static string GetInstanceFile()
        {
            return "Table/SceneClass.txt";
        }

        /// <summary>
        /// Returns true or throws. A false result from ReaderPList becomes a TableException, so a
        /// caller never receives false. The caller's _tab is the dictionary handed to ReaderPList
        /// together with the callback.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(Tab_SceneClass.GetInstanceFile(), new SerializableTable(Tab_SceneClass.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { Tab_SceneClass.GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Builds one record from one split row. valuesList must hold exactly 46 entries (0x2e, the
        /// value of _ID.MAX_RECORD); any other length throws before a record is created, so a
        /// malformed row never reaches _hash. Columns are read by literal index rather than through
        /// _ID, so the enum and these numbers have to be kept in step by hand.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != 0x2e)
            {
                // The message reports MAX_RECORD as the expected count beside the actual one. For
                // example, a row missing one column reports 46 against 45.
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { Tab_SceneClass.GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            Tab_SceneClass item = new Tab_SceneClass();
            // Field order is not column order: BGMusic is column 15, while Id is column 0, Name
            // column 2 and SceneResource column 3. Column 1 is not read into any field.
            item.m_BGMusic = TableManager.ConvertToInt32(valuesList[15]);
            // The hex indices are plain column numbers, for example 0x26 = 38, 0x29 = 41 and 0x2b
            // = 43.
            item.m_CanUsePlanScene = TableManager.ConvertToInt32(valuesList[0x26]);
            item.m_ChangeTab = TableManager.ConvertToInt32(valuesList[0x29]);
            item.m_CopySceneID = TableManager.ConvertToInt32(valuesList[0x10]);
            item.m_CopySceneReEnterable = TableManager.ConvertToInt32(valuesList[0x11]);
            item.m_DamageRefixAreaIndex = TableManager.ConvertToInt32(valuesList[0x2b]);
            item.m_EnterNoticeDicID = TableManager.ConvertToInt32(valuesList[0x25]);
            item.m_EnterSceneEffect = TableManager.ConvertToInt32(valuesList[0x22]);
            item.m_EntryX = TableManager.ConvertToSingle(valuesList[0x1c]);
            item.m_EntryZ = TableManager.ConvertToSingle(valuesList[0x1d]);
            // The three group sizes sit in consecutive columns in a different order from their
            // fields: normal is 22 (0x16), slow is 23 (0x17) and pause is 24 (0x18).
            item.m_GroupNormalSize = TableManager.ConvertToInt32(valuesList[0x16]);
            item.m_GroupPauseSize = TableManager.ConvertToInt32(valuesList[0x18]);
            item.m_GroupSlowSize = TableManager.ConvertToInt32(valuesList[0x17]);
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            item.m_IsBigWorldLoad = TableManager.ConvertToInt32(valuesList[7]);
            item.m_IsOriginalWorldLoad = TableManager.ConvertToInt32(valuesList[6]);
            item.m_LeaveSceneEffect = TableManager.ConvertToInt32(valuesList[0x23]);
            item.m_Length = TableManager.ConvertToInt32(valuesList[8]);
            item.m_MaxInstCount = TableManager.ConvertToInt32(valuesList[0x12]);
            // No conversion is done here, so the string is stored exactly as the row split
            // produced it.
            item.m_Name = valuesList[2];
            item.m_Obstacle = valuesList[10];
            // Decimal and hex literals are mixed: 40 here and 0x27 (39) on the next line are
            // neighbouring columns.
            item.m_PlayerViewEdgeInc = TableManager.ConvertToSingle(valuesList[40]);
            item.m_PlayerViewRadius = TableManager.ConvertToSingle(valuesList[0x27]);
            item.m_PlayersMaxA = TableManager.ConvertToInt32(valuesList[0x13]);
            item.m_PlayersMaxB = TableManager.ConvertToInt32(valuesList[20]);
            item.m_PlayersMaxC = TableManager.ConvertToInt32(valuesList[0x15]);
            item.m_ReliveEntryNum = TableManager.ConvertToInt32(valuesList[0x21]);
            item.m_ReliveOriginalNum = TableManager.ConvertToInt32(valuesList[0x20]);
            // The three relive values go into slots 0, 1 and 2 in the same order as the columns.
            item.m_ReliveType[0] = TableManager.ConvertToInt32(valuesList[0x19]);
            item.m_ReliveType[1] = TableManager.ConvertToInt32(valuesList[0x1a]);
            item.m_ReliveType[2] = TableManager.ConvertToInt32(valuesList[0x1b]);
            item.m_SafeAreaIndex = TableManager.ConvertToInt32(valuesList[0x2a]);
            // SafeX is column 30, written in decimal, and SafeZ is the next column, 0x1f (31).
            item.m_SafeX = TableManager.ConvertToSingle(valuesList[30]);
            item.m_SafeZ = TableManager.ConvertToSingle(valuesList[0x1f]);
            item.m_SceneMapHeight = TableManager.ConvertToInt32(valuesList[13]);
            item.m_SceneMapLogicWidth = TableManager.ConvertToInt32(valuesList[14]);
            item.m_SceneMapTexture = valuesList[11];
            item.m_SceneMapWidth = TableManager.ConvertToInt32(valuesList[12]);
            item.m_SceneResource = TableManager.ConvertToInt32(valuesList[3]);
            item.m_SceneRuleID = TableManager.ConvertToInt32(valuesList[4]);
            item.m_SeamlessOffSetX = TableManager.ConvertToSingle(valuesList[0x2c]);
            item.m_SeamlessOffsetZ = TableManager.ConvertToSingle(valuesList[0x2d]);
            item.m_Type = TableManager.ConvertToInt32(valuesList[5]);
            item.m_WMEnterLevelLimit = TableManager.ConvertToInt32(valuesList[0x24]);
            item.m_Width = TableManager.ConvertToInt32(valuesList[9]);
            // A repeated key does not replace the earlier record; the new record is appended to
            // that key's list in parse order. The first row for a key creates the list.
            if (_hash.ContainsKey(skey))
            {
                List<object> list = _hash[skey];
                list.Add(item);
            }
            else
            {
                List<object> list2 = new List<object>();
                list2.Add(item);
                _hash.Add(skey, list2);
            }
        }

        /// <summary>
        /// Every property from here on returns the value set in SerializableTable. None has a
        /// setter.
        /// </summary>
        public int BGMusic
        {
            get
            {
                return this.m_BGMusic;
            }
        }

        public int CanUsePlanScene
        {
            get
            {
                return this.m_CanUsePlanScene;
            }
        }

        public int ChangeTab
        {
            get
            {
                return this.m_ChangeTab;
            }
        }

        public int CopySceneID
        {
            get
            {
                return this.m_CopySceneID;
            }
        }

        public int CopySceneReEnterable
        {
            get
            {
                return this.m_CopySceneReEnterable;
            }
        }

        public int DamageRefixAreaIndex
        {
            get
            {
                return this.m_DamageRefixAreaIndex;
            }
        }

        public int EnterNoticeDicID
        {
            get
            {
                return this.m_EnterNoticeDicID;
            }
        }

        public int EnterSceneEffect
        {
            get
            {
                return this.m_EnterSceneEffect;
            }
        }

        public float EntryX
        {
            get
            {
                return this.m_EntryX;
            }
        }

        public float EntryZ
        {
            get
            {
                return this.m_EntryZ;
            }
        }

        public int GroupNormalSize
        {
            get
            {
                return this.m_GroupNormalSize;
            }
        }

        public int GroupPauseSize
        {
            get
            {
                return this.m_GroupPauseSize;
            }
        }

        public int GroupSlowSize
        {
            get
            {
                return this.m_GroupSlowSize;
            }
        }

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public int IsBigWorldLoad
        {
            get
            {
                return this.m_IsBigWorldLoad;
            }
        }

        public int IsOriginalWorldLoad
        {
            get
            {
                return this.m_IsOriginalWorldLoad;
            }
        }

        public int LeaveSceneEffect
        {
            get
            {
                return this.m_LeaveSceneEffect;
            }
        }

        public int Length
        {
            get
            {
                return this.m_Length;
            }
        }

        public int MaxInstCount
        {
            get
            {
                return this.m_MaxInstCount;
            }
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
        }

        public string Obstacle
        {
            get
            {
                return this.m_Obstacle;
            }
        }

        public float PlayerViewEdgeInc
        {
            get
            {
                return this.m_PlayerViewEdgeInc;
            }
        }

        public float PlayerViewRadius
        {
            get
            {
                return this.m_PlayerViewRadius;
            }
        }

        public int PlayersMaxA
        {
            get
            {
                return this.m_PlayersMaxA;
            }
        }

        public int PlayersMaxB
        {
            get
            {
                return this.m_PlayersMaxB;
            }
        }

        public int PlayersMaxC
        {
            get
            {
                return this.m_PlayersMaxC;
            }
        }

        public int ReliveEntryNum
        {
            get
            {
                return this.m_ReliveEntryNum;
            }
        }

        public int ReliveOriginalNum
        {
            get
            {
                return this.m_ReliveOriginalNum;
            }
        }

        /// <summary>
        /// Returns the literal 3, the length of m_ReliveType. The value is not read from the array,
        /// so both must change together.
        /// </summary>
        public int getReliveTypeCount()
        {
            return 3;
        }

        /// <summary>
        /// Returns the slot for idx 0, 1 or 2 and -1 for any other idx; for example, idx 3 and idx
        /// -1 both give -1. A row whose column holds -1 returns the same value, so -1 alone does
        /// not show that idx was out of range.
        /// </summary>
        public int GetReliveTypebyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 3))
            {
                return this.m_ReliveType[idx];
            }
            return -1;
        }

        public int SafeAreaIndex
        {
            get
            {
                return this.m_SafeAreaIndex;
            }
        }

        public float SafeX
        {
            get
            {
                return this.m_SafeX;
            }
        }

        public float SafeZ
        {
            get
            {
                return this.m_SafeZ;
            }
        }

        public int SceneMapHeight
        {
            get
            {
                return this.m_SceneMapHeight;
            }
        }

        public int SceneMapLogicWidth
        {
            get
            {
                return this.m_SceneMapLogicWidth;
            }
        }

        public string SceneMapTexture
        {
            get
            {
                return this.m_SceneMapTexture;
            }
        }

        public int SceneMapWidth
        {
            get
            {
                return this.m_SceneMapWidth;
            }
        }

        public int SceneResource
        {
            get
            {
                return this.m_SceneResource;
            }
        }

        public int SceneRuleID
        {
            get
            {
                return this.m_SceneRuleID;
            }
        }

        public float SeamlessOffSetX
        {
            get
            {
                return this.m_SeamlessOffSetX;
            }
        }

        public float SeamlessOffsetZ
        {
            get
            {
                return this.m_SeamlessOffsetZ;
            }
        }

        public int Type
        {
            get
            {
                return this.m_Type;
            }
        }

        public int WMEnterLevelLimit
        {
            get
            {
                return this.m_WMEnterLevelLimit;
            }
        }

        public int Width
        {
            get
            {
                return this.m_Width;
            }
        }

        /// <summary>
        /// Names each column index with the same numbers SerializableTable uses as literals. Only
        /// MAX_RECORD is read from this enum, in the length-error message.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_BGMUSIC = 15,
            ID_CANUSEPLANSCENE = 0x26,
            ID_CHANGETAB = 0x29,
            ID_COPYSCENEID = 0x10,
            ID_COPYSCENEREENTERABLE = 0x11,
            ID_DAMAGEREFIXAREAINDEX = 0x2b,
            ID_ENTRY_X = 0x1c,
            ID_ENTRY_Z = 0x1d,
            ID_ENTERNOTICEDICID = 0x25,
            ID_ENTERSCENEEFFECT = 0x22,
            ID_GROUPNORMALSIZE = 0x16,
            ID_GROUPPAUSESIZE = 0x18,
            ID_GROUPSLOWSIZE = 0x17,
            ID_ID = 0,
            ID_ISBIGWORLDLOAD = 7,
            ID_ISORIGINALWORLDLOAD = 6,
            ID_LEAVESCENEEFFECT = 0x23,
            ID_LENGTH = 8,
            ID_MAXINSTCOUNT = 0x12,
            ID_NAME = 2,
            ID_OBSTACLE = 10,
            ID_PLAYERSMAXA = 0x13,
            ID_PLAYERSMAXB = 20,
            ID_PLAYERSMAXC = 0x15,
            ID_PLAYERVIEWEDGEINC = 40,
            ID_PLAYERVIEWRADIUS = 0x27,
            ID_RELIVEENTRYNUM = 0x21,
            ID_RELIVEORIGINALNUM = 0x20,
            ID_RELIVETYPE_1 = 0x19,
            ID_RELIVETYPE_2 = 0x1a,
            ID_RELIVETYPE_3 = 0x1b,
            ID_SAFE_X = 30,
            ID_SAFE_Z = 0x1f,
            ID_SAFEAREAINDEX = 0x2a,
            ID_SCENEMAPHEIGHT = 13,
            ID_SCENEMAPLOGICWIDTH = 14,
            ID_SCENEMAPTEXTURE = 11,
            ID_SCENEMAPWIDTH = 12,
            ID_SCENERESOURCE = 3,
            ID_SCENERULEID = 4,
            ID_SEAMLESSOFFSETX = 0x2c,
            ID_SEAMLESSOFFSETZ = 0x2d,
            ID_TYPE = 5,
            ID_WIDTH = 9,
            ID_WMENTERLEVELLIMIT = 0x24,
            /// <summary>
            /// 46 is one more than the highest column read, 0x2d = 45 for SeamlessOffsetZ. Adding a
            /// column means raising both this value and the literal 0x2e check.
            /// </summary>
            MAX_RECORD = 0x2e
        }
    }
}
