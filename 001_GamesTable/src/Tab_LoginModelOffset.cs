/*
 * Holds one row of Table/LoginModelOffset.txt: an integer Id and six floats, three rotation values
 * and three camera position values. LoadTable passes SerializableTable to
 * TableManager.ReaderPList. SerializableTable checks the row length, parses the floats with
 * TableManager.ConvertToSingle and the Id with ConvertToInt32, and appends the record under the
 * row key.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_LoginModelOffset
    {
        const string TAB_FILE_DATA = "Table/LoginModelOffset.txt";
        float m_CameraPosX;
        float m_CameraPosY;
        float m_CameraPosZ;
        int m_Id;
        float m_RotX;
        float m_RotY;
        float m_RotZ;

        /// <summary>
        /// Rotation occupies positions 2 to 4 and camera position 5 to 7, each in X, Y, Z order;
        /// position 1 is never read yet counted, so a row holds 8 values.
        /// </summary>
        enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_ROTX = 2,
            ID_ROTY = 3,
            ID_ROTZ = 4,
            ID_CAMERAPOSX = 5,
            ID_CAMERAPOSY = 6,
            ID_CAMERAPOSZ = 7,
            MAX_RECORD = 8,
        };

        public Tab_LoginModelOffset()
        {
        }

        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public float CameraPosX
        {
            get
            {
                return m_CameraPosX;
            }
        }

        public float CameraPosY
        {
            get
            {
                return m_CameraPosY;
            }
        }

        public float CameraPosZ
        {
            get
            {
                return m_CameraPosZ;
            }
        }

        public int Id
        {
            get
            {
                return m_Id;
            }
        }

        public float RotX
        {
            get
            {
                return m_RotX;
            }
        }

        public float RotY
        {
            get
            {
                return m_RotY;
            }
        }

        public float RotZ
        {
            get
            {
                return m_RotZ;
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


        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
        {
            // A row of any length but 8 throws before parsing, reporting the expected and actual
            // counts.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_LoginModelOffset rd = new Tab_LoginModelOffset();
                    // Each field is set from a fixed column, so writing the camera values before
                    // the Id changes nothing; number format handling is left to ConvertToSingle.
                    rd.m_CameraPosX = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_CAMERAPOSX] );
                    rd.m_CameraPosY = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_CAMERAPOSY] );
                    rd.m_CameraPosZ = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_CAMERAPOSZ] );
                    rd.m_Id = TableManager.ConvertToInt32( valuesList[ (int)_ID.ID_ID]);
                    rd.m_RotX = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_ROTX] );
                    rd.m_RotY = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_ROTY] );
                    rd.m_RotZ = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_ROTZ] );
                    // A key seen before gets this record appended to its list; a new key gets a
                    // fresh list holding just this record.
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
