/*
 * Loads rows of a 33-column text table into Tab_MisDictionary objects. Each object holds a name,
 * trace text, six accept and six commit description strings, three NPC locations (accept, commit,
 * target) with scene and data IDs, a usable item ID and an auto-search flag. LoadTable passes the
 * static SerializableTable method to TableManager.ReaderPList as a per-row callback, together with
 * the caller's dictionary. Each call checks the field count, converts fields by fixed column index
 * and appends the new object to the list stored under the row key. After that the objects are only
 * read, through getters and the bounded description accessors.
 */
namespace Games.Table
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// There are no public setters, and the fields are private, so only SerializableTable writes
    /// them; once a row is loaded, the object is read-only to other code.
    /// </summary>
    [Serializable]
    public class Tab_MisDictionary
    {
        /// <summary>
        /// Each of the three NPC groups carries a data ID, scene ID, X/Z position and fly height.
        /// Target uses columns 16–20, accept uses columns 21–25 and commit uses columns 26–30, in
        /// the order PosX, PosZ, FlyHeight, SceneID, DataID.
        /// </summary>
        public int AceptNpcDataID { get { return this.m_AceptNpcDataID; } }
        public float AceptNpcFlyHeight { get { return this.m_AceptNpcFlyHeight; } }
        public float AceptNpcPosX { get { return this.m_AceptNpcPosX; } }
        public float AceptNpcPosZ { get { return this.m_AceptNpcPosZ; } }
        public int AceptNpcSceneID { get { return this.m_AceptNpcSceneID; } }
        public int ComitNpcDataID { get { return this.m_ComitNpcDataID; } }
        public float ComitNpcFlyHeight { get { return this.m_ComitNpcFlyHeight; } }
        public float ComitNpcPosX { get { return this.m_ComitNpcPosX; } }
        public float ComitNpcPosZ { get { return this.m_ComitNpcPosZ; } }
        public int ComitNpcSceneID { get { return this.m_ComitNpcSceneID; } }
        public int Id { get { return this.m_Id; } }
        public int IsAutoSearch { get { return this.m_IsAutoSearch; } }
        public string Name { get { return this.m_Name; } }
        public int TarNpcDataID { get { return this.m_TarNpcDataID; } }
        public float TarNpcFlyHeight { get { return this.m_TarNpcFlyHeight; } }
        public float TarNpcPosX { get { return this.m_TarNpcPosX; } }
        public float TarNpcPosZ { get { return this.m_TarNpcPosZ; } }
        public int TarNpcSceneID { get { return this.m_TarNpcSceneID; } }
        public string TraceText { get { return this.m_TraceText; } }
        public int UsableItemID { get { return this.m_UsableItemID; } }

        /// <summary>
        /// Column positions within a row, written in mixed hex and decimal: 0x14 is column 20, and
        /// the 30 for ID_COMITNPCDATAID is 0x1e. MAX_RECORD (0x21 = 33) is the exact field count a
        /// row must have. Column 1 has no member and is never read.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_NAME = 2,
            ID_TARNPCDATAID = 0x14,
            ID_TARNPCFLYHEIGHT = 0x12,
            ID_TARNPCPOSX = 0x10,
            ID_TARNPCPOSZ = 0x11,
            ID_TARNPCSCENEID = 0x13,
            ID_TRACETEXT = 3,
            ID_ACEPTDESC0 = 4,
            ID_ACEPTDESC1 = 5,
            ID_ACEPTDESC2 = 6,
            ID_ACEPTDESC3 = 7,
            ID_ACEPTDESC4 = 8,
            ID_ACEPTDESC5 = 9,
            ID_COMITDESC0 = 10,
            ID_COMITDESC1 = 11,
            ID_COMITDESC2 = 12,
            ID_COMITDESC3 = 13,
            ID_COMITDESC4 = 14,
            ID_COMITDESC5 = 15,
            ID_ACEPTNPCPOSX = 0x15,
            ID_ACEPTNPCPOSZ = 0x16,
            ID_ACEPTNPCFLYHEIGHT = 0x17,
            ID_ACEPTNPCSCENEID = 0x18,
            ID_ACEPTNPCDATAID = 0x19,
            ID_COMITNPCPOSX = 0x1a,
            ID_COMITNPCPOSZ = 0x1b,
            ID_COMITNPCFLYHEIGHT = 0x1c,
            ID_COMITNPCSCENEID = 0x1d,
            ID_COMITNPCDATAID = 30,
            ID_USABLEITEMID = 0x1f,
            ID_ISAUTOSEARCH = 0x20,
            MAX_RECORD = 0x21
        }

        private const string TAB_FILE_DATA = "Table/MisDictionary.txt";

        /// <summary>
        /// Equals the length of m_AceptDesc, so 0 through 5 is the valid index range for
        /// GetAceptDescbyIndex.
        /// </summary>
        public int getAceptDescCount()
        {
            return 6;
        }

        /// <summary>
        /// An index outside 0–5, such as -1 or 6, yields string.Empty instead of throwing. In
        /// range, the text comes from columns 4–9, so index 2 returns the value read from column 6.
        /// </summary>
        public string GetAceptDescbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 6))
            {
                return this.m_AceptDesc[idx];
            }
            return string.Empty;
        }



        public int getComitDescCount()
        {
            return 6;
        }

        /// <summary>
        /// Same bounds rule as the accept descriptions, but reading columns 10–15: index 0 returns
        /// column 10's text, and 6 returns string.Empty.
        /// </summary>
        public string GetComitDescbyIndex(int idx)
        {
            if ((idx >= 0) && (idx < 6))
            {
                return this.m_ComitDesc[idx];
            }
            return string.Empty;
        }



        /// <summary>
        /// Returns the same path as TAB_FILE_DATA; LoadTable and both error messages build on it.
        /// </summary>
        public static string GetInstanceFile()
        {
            return "Table/MisDictionary.txt";
        }

        /// <summary>
        /// Hands the file path, this class's row parser wrapped in the SerializableTable delegate,
        /// and the caller's dictionary to TableManager.ReaderPList. A false result becomes a
        /// TableException, so this method either returns true or throws.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Games.Table.Tab_MisDictionary.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        /// <summary>
        /// Parses one row. A row without exactly 33 fields throws before any object is built, so a
        /// short or long row never reaches _hash.
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            if (valuesList.Length != 0x21)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }
            // The new instance already has its two 6-slot arrays from the field initializers, and
            // the indexed writes below depend on them.
            Tab_MisDictionary item = new Tab_MisDictionary();
            item.m_AceptDesc[0] = valuesList[4];
            item.m_AceptDesc[1] = valuesList[5];
            item.m_AceptDesc[2] = valuesList[6];
            item.m_AceptDesc[3] = valuesList[7];
            item.m_AceptDesc[4] = valuesList[8];
            item.m_AceptDesc[5] = valuesList[9];
            // Numeric columns go through the TableManager converters, while the name, trace text
            // and description columns are stored as the raw strings.
            item.m_AceptNpcDataID = TableManager.ConvertToInt32(valuesList[0x19]);
            item.m_AceptNpcFlyHeight = TableManager.ConvertToSingle(valuesList[0x17]);
            item.m_AceptNpcPosX = TableManager.ConvertToSingle(valuesList[0x15]);
            item.m_AceptNpcPosZ = TableManager.ConvertToSingle(valuesList[0x16]);
            item.m_AceptNpcSceneID = TableManager.ConvertToInt32(valuesList[0x18]);
            item.m_ComitDesc[0] = valuesList[10];
            item.m_ComitDesc[1] = valuesList[11];
            item.m_ComitDesc[2] = valuesList[12];
            item.m_ComitDesc[3] = valuesList[13];
            item.m_ComitDesc[4] = valuesList[14];
            item.m_ComitDesc[5] = valuesList[15];
            item.m_ComitNpcDataID = TableManager.ConvertToInt32(valuesList[30]);
            item.m_ComitNpcFlyHeight = TableManager.ConvertToSingle(valuesList[0x1c]);
            item.m_ComitNpcPosX = TableManager.ConvertToSingle(valuesList[0x1a]);
            item.m_ComitNpcPosZ = TableManager.ConvertToSingle(valuesList[0x1b]);
            item.m_ComitNpcSceneID = TableManager.ConvertToInt32(valuesList[0x1d]);
            item.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            item.m_IsAutoSearch = TableManager.ConvertToInt32(valuesList[0x20]);
            item.m_Name = valuesList[2];
            item.m_TarNpcDataID = TableManager.ConvertToInt32(valuesList[20]);
            item.m_TarNpcFlyHeight = TableManager.ConvertToSingle(valuesList[0x12]);
            item.m_TarNpcPosX = TableManager.ConvertToSingle(valuesList[0x10]);
            item.m_TarNpcPosZ = TableManager.ConvertToSingle(valuesList[0x11]);
            item.m_TarNpcSceneID = TableManager.ConvertToInt32(valuesList[0x13]);
            item.m_TraceText = valuesList[3];
            item.m_UsableItemID = TableManager.ConvertToInt32(valuesList[0x1f]);
            // Rows that share skey accumulate in one list in arrival order, and the first row for
            // a key creates that list. For example, two rows with skey 5 leave _hash[5] holding
            // two objects.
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

        private int m_AceptNpcDataID;
        private float m_AceptNpcFlyHeight;
        private float m_AceptNpcPosX;
        private float m_AceptNpcPosZ;
        private int m_AceptNpcSceneID;
        private int m_ComitNpcDataID;
        private float m_ComitNpcFlyHeight;
        private float m_ComitNpcPosX;
        private float m_ComitNpcPosZ;
        private int m_ComitNpcSceneID;
        private int m_Id;
        private int m_IsAutoSearch;
        private string m_Name;
        private int m_TarNpcDataID;
        private float m_TarNpcFlyHeight;
        private float m_TarNpcPosX;
        private float m_TarNpcPosZ;
        private int m_TarNpcSceneID;
        private string m_TraceText;
        private int m_UsableItemID;
        private string[] m_AceptDesc = new string[6];
        private string[] m_ComitDesc = new string[6];
    }
}
