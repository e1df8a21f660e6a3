/*
 * Holds one row of a path point table for chat links: a scene id, a point number, an X and Z
 * position, and whether and how high to fly when leaving the point. LoadTable passes the file path
 * and SerializableTable to TableManager.ReaderPList. SerializableTable checks the column count,
 * parses one row into an instance and appends it under the caller's key.
 */
using System;
using System.Collections.Generic;

namespace Games
{
    namespace Table
    {

        [System.Serializable]
        public class Tab_ChatLinkPath
        {
            private const string TAB_FILE_DATA = "Table/ChatLinkPath.txt";

            /// <summary>
            /// ID_ID is 0 and column 1 is skipped. MAX_RECORD follows ID_FLYHEIGHT = 7, so every
            /// row must have exactly 8 columns.
            /// </summary>
            private enum _ID
            {
                INVLAID_INDEX = -1,
                ID_ID,                 //序号
                ID_SCENEID = 2,        //场景ID
                ID_DATAID = 3,         //寻路点编号
                ID_POSX = 4,           //寻路点X坐标
                ID_POSZ = 5,           //寻路点Z坐标
                ID_FLYSTAT = 6,        //离开该点飞行状态 0：不飞行 1：飞行
                ID_FLYHEIGHT = 7,      //离开该点飞行高度，若该寻路点不是飞行状态则填0
                MAX_RECORD,
            }

            private int m_DataID;
            private float m_FlyHeight;
            private int m_FlyStat;
            private int m_Id;
            /// <summary>
            /// Only X and Z are stored; the row has no Y column.
            /// </summary>
            private float m_PosX;
            private float m_PosZ;
            private int m_SceneID;

            public static string GetInstanceFile()
            {
                return TAB_FILE_DATA;
            }

            public int DataID { get { return m_DataID; } }
            public float FlyHeight { get { return m_FlyHeight; } }
            public int FlyStat { get { return m_FlyStat; } }
            public int Id { get { return m_Id; } }
            public float PosX { get { return m_PosX; } }
            public float PosZ { get { return m_PosZ; } }
            public int SceneID { get { return m_SceneID; } }

            /// <summary>
            /// Returns true or throws a TableException; it never returns false.
            /// </summary>
            public static bool LoadTable(Dictionary<int, List<object>> _tab)
            {
                if (false == TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
                {
                    throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
                }
                return true;
            }

            /// <summary>
            /// Rejects rows whose length isn't 8 before parsing. Ids and the fly flag go through
            /// TableManager.ConvertToInt32, and positions and height through ConvertToSingle.
            /// Nothing here checks that FlyStat is 0 or 1 or that FlyHeight agrees with it. Rows
            /// for the same skey are appended in call order.
            /// </summary>
            public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
            {
                if (valuesList.Length != (int)_ID.MAX_RECORD)
                {
                    throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD,
                        valuesList.Length);
                }

                Tab_ChatLinkPath node = new Tab_ChatLinkPath();
                node.m_DataID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DATAID]);
                node.m_FlyHeight = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_FLYHEIGHT]);
                node.m_FlyStat = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FLYSTAT]);
                node.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
                node.m_PosX = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_POSX]);
                node.m_PosZ = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_POSZ]);
                node.m_SceneID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCENEID]);

                if (_hash.ContainsKey(skey))
                {
                    var hlist = _hash[skey];
                    hlist.Add(node);
                }
                else
                {
                    List<object> hlist = new System.Collections.Generic.List<object>();
                    hlist.Add(node);
                    _hash.Add(skey, hlist);
                }
            }

        }
    }

}
