/*
 * Holds one row of the TeleportInScene table: a source X/Z pair, a destination X/Z pair, a scene
 * id and an Id. LoadTable gives TableManager.ReaderPList the file path and SerializableTable as
 * the per-row callback. Each call checks the cell count, parses the cells at the positions named
 * by _ID, and files the new instance under the key it was given. Values are set only inside
 * SerializableTable and read back through getters.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_TeleportInScene
    {
        private const string TAB_FILE_DATA = "Table/TeleportInScene.txt";

        /// <summary>
        /// Fields are listed alphabetically, not in file order. The column each one comes from is
        /// fixed by _ID, so FromPoxX reads column 2 while DestPosX reads column 4.
        /// </summary>
        private float m_DestPosX;
        private float m_DestPosZ;
        private float m_FromPosZ;
        private float m_FromPoxX;
        private int m_Id;
        private int m_SceneId;

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }


        public float DestPosX
        {
            get
            {
                return this.m_DestPosX;
            }
        }

        public float DestPosZ
        {
            get
            {
                return this.m_DestPosZ;
            }
        }

        public float FromPosZ
        {
            get
            {
                return this.m_FromPosZ;
            }
        }

        public float FromPoxX
        {
            get
            {
                return this.m_FromPoxX;
            }
        }

        public int Id
        {
            get
            {
                return this.m_Id;
            }
        }

        public int SceneId
        {
            get
            {
                return this.m_SceneId;
            }
        }

        /// <summary>
        /// Returns true or throws a TableException carrying the file path. The false branch of
        /// ReaderPList never reaches the caller.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_TeleportInScene.SerializableTable), _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", new object[] { GetInstanceFile() });
            }
            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // Seven cells are required, the same count as _ID.MAX_RECORD (SCENEID 6, plus one).
            // Any other count throws before an instance is created.
            if (((int)valuesList.Length) != 7)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[] { GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length });
            }

            Tab_TeleportInScene value = new Tab_TeleportInScene();
            value.m_DestPosX = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_DESTPOSX]);
            value.m_DestPosZ = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_DESTPOSZ]);
            value.m_FromPosZ = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_FROMPOSZ]);
            value.m_FromPoxX = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_FROMPOXX]);
            value.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            value.m_SceneId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCENEID]);
            // A new key starts a fresh list and an existing key gets the row appended, so several
            // rows can sit under one key.
            if (_hash.ContainsKey(skey))
            {
                List<object> list = _hash[skey];
                list.Add(value);
            }
            else
            {
                List<object> list = new List<object>();
                list.Add(value);
                _hash.Add(skey, list);
            }
        }
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            /// <summary>
            /// No member maps to column 1, so that cell is never read; the source X coordinate
            /// starts the numbered run at 2.
            /// </summary>
            ID_FROMPOXX = 2,
            ID_FROMPOSZ,
            ID_DESTPOSX,
            ID_DESTPOSZ,
            ID_SCENEID,
            MAX_RECORD,
        }
    }
}
