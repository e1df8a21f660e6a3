/*
 * Holds one row of a mount table: model and sound, a terrain flag, a talisman model with offset,
 * rotation and scale, bind points, head-info and guest name heights, scale, riding animation ids,
 * and four numbered groups of bind points with stand and fly animations. LoadTable passes the file
 * path and SerializableTable to TableManager.ReaderPList. SerializableTable requires exactly 53
 * columns, parses them into a new instance and appends it under the given key. Repeated columns
 * are gathered into fixed arrays, read through a count method and a bounds-checked getter, each
 * getter with its own fallback for a bad index.
 */
using System;
using System.Collections.Generic;

namespace Games
{
    namespace Table
    {

        [System.Serializable]
        public class Tab_CharMount
        {
            private const string TAB_FILE_DATA = "Table/CharMount.txt";

            /// <summary>
            /// ID_ID is 0 and ID_MOUNTMODEL is set to 2, so column 1 is never read. MAX_RECORD
            /// follows ID_GUESTNAMEHEIGHT4 = 52 and is therefore 53. Columns 32 to 47 form four
            /// groups of four (bind point M, bind point W, stand, fly), so group n starts at column
            /// 32 + 4 × (n − 1); group 3, for example, covers columns 40 to 43.
            /// </summary>
            private enum _ID
            {
                INVLAID_INDEX = -1,
                ID_ID,                    //编号
                ID_MOUNTMODEL = 2,        //坐骑模型
                ID_SOUNDID = 3,      //坐骑音效
                ID_AFFECTBYTERRAIN = 4,   //Mount地形影响
                ID_TALISMANNAME = 5,      //挂饰模型
                ID_TALISMANOFFSETX = 6,   //挂饰偏移X
                ID_TALISMANOFFSETY = 7,
                ID_TALISMANOFFSETZ = 8,
                ID_TALISMANROTATEX = 9,
                ID_TALISMANROTATEY = 10,
                ID_TALISMANROTATEZ = 11,
                ID_TALISMANSCALE = 12,
                ID_BINDPOINT_M = 13,
                ID_BINDPOINT_W = 14,
                ID_FAKEOBJID = 15,
                ID_HEADINFOADDHEIGHT0 = 16, //Mount血条、特效头顶偏移
                ID_HEADINFOADDHEIGHT1 = 17,
                ID_HEADINFOADDHEIGHT2 = 18,
                ID_HEADINFOADDHEIGHT3 = 19,
                ID_HEADINFOADDHEIGHT4 = 20,
                ID_SCALEX = 21,           //Mount缩放比
                ID_SCALEY = 22,
                ID_SCALEZ = 23,
                ID_RIDE_STAND = 24,       //Mount骑乘状态下Stand动作
                ID_RIDE_RIDE = 25,
                ID_RIDE_IDLE = 26,        //Mount骑乘状态下Idle动作帧数
                ID_RIDE_FLY = 27,
                ID_RIDE_UP = 28,          //Mount骑乘状态下Up动作
                ID_RIDE_DOWN = 29,        //Mount骑乘状态下Down动作
                ID_ANIMRIDEDELAY = 30,    //动作间隔时间
                ID_DELAYSOUND = 31,       //延后播放的音效ID
                ID_BP_M_1 = 32,           //坐骑绑定点1
                ID_BP_W_1 = 33,
                ID_RSTAND_1 = 34,         //Stand动画
                ID_RFLY_1 = 35,           //fly动画
                ID_BP_M_2 = 36,           //坐骑绑定点2
                ID_BP_W_2 = 37,
                ID_RSTAND_2 = 38,
                ID_RFLY_2 = 39,
                ID_BP_M_3 = 40,           //坐骑绑定点3
                ID_BP_W_3 = 41,
                ID_RSTAND_3 = 42,
                ID_RFLY_3 = 43,
                ID_BP_M_4 = 44,           //坐骑绑定点4
                ID_BP_W_4 = 45,
                ID_RSTAND_4 = 46,
                ID_RFLY_4 = 47,
                ID_ISINTERACTMOUNT = 48,
                ID_GUESTNAMEHEIGHT1 = 49,
                ID_GUESTNAMEHEIGHT2 = 50,
                ID_GUESTNAMEHEIGHT3 = 51,
                ID_GUESTNAMEHEIGHT4 = 52,
                MAX_RECORD,
            }

            private int m_AffectByTerrain;
            private float m_AnimRideDelay;
            /// <summary>
            /// m_BPM and m_BPW each hold the four bind point strings from the grouped columns, with
            /// index 0 from group 1 through index 3 from group 4.
            /// </summary>
            private string[] m_BPM = new string[4];
            private string[] m_BPW = new string[4];
            private string m_BindPointM;
            private string m_BindPointW;
            private int m_DelaySound;
            private int m_FakeObjID;
            /// <summary>
            /// Index 0 comes from ID_GUESTNAMEHEIGHT1 at column 49, so array index k maps to column
            /// 49 + k.
            /// </summary>
            private float[] m_GuestNameHeight = new float[4];
            /// <summary>
            /// Has five slots, unlike the other arrays, read from ID_HEADINFOADDHEIGHT0 to
            /// ID_HEADINFOADDHEIGHT4 at columns 16 to 20; index k is column 16 + k.
            /// </summary>
            private float[] m_HeadInfoAddHeight = new float[5];
            private int m_Id;
            private int m_IsInteractMount;
            private string m_MountModel;
            /// <summary>
            /// m_RFly and m_RStand take the fly and stand animation ids from each group. Index 2,
            /// for example, reads stand from column 42 and fly from column 43.
            /// </summary>
            private int[] m_RFly = new int[4];
            private int[] m_RStand = new int[4];
            private int m_RideDown;
            private int m_RideFly;
            private int m_RideIdle;
            private int m_RideRide;
            private int m_RideStand;
            private int m_RideUp;
            private float m_ScaleX;
            private float m_ScaleY;
            private float m_ScaleZ;
            /// <summary>
            /// Parsed with Convert.ToInt16 rather than the table helpers, so it is narrower than
            /// the other id fields.
            /// </summary>
            private short m_SoundID;
            private string m_TalismanName;
            private float m_TalismanOffsetX;
            private float m_TalismanOffsetY;
            private float m_TalismanOffsetZ;
            private float m_TalismanRotateX;
            private float m_TalismanRotateY;
            private float m_TalismanRotateZ;
            private float m_TalismanScale;

            public static string GetInstanceFile()
            {
                return TAB_FILE_DATA;
            }

            public int AffectByTerrain { get { return m_AffectByTerrain; } }
            public float AnimRideDelay { get { return m_AnimRideDelay; } }

            /// <summary>
            /// The count methods return constants equal to the array sizes above. Each must stay in
            /// step with its array, its getter's index check and the columns read in
            /// SerializableTable.
            /// </summary>
            public int getBPMCount()
            {
                return 4;
            }

            /// <summary>
            /// Returns the bind point string for idx 0 to 3, and string.Empty for any other index,
            /// so an index of 4 gives an empty string rather than an exception.
            /// </summary>
            public string GetBPMbyIndex(int idx)
            {
                if (idx >= 0 && idx < 4)
                {
                    return m_BPM[idx];
                }

                return string.Empty;
            }

            public int getBPWCount()
            {
                return 4;
            }

            public string GetBPWbyIndex(int idx)
            {
                if (idx >= 0 && idx < 4)
                {
                    return m_BPW[idx];
                }

                return string.Empty;
            }

            public string BindPointM { get { return m_BindPointM; } }
            public string BindPointW { get { return m_BindPointW; } }
            public int DelaySound { get { return m_DelaySound; } }
            public int FakeObjID { get { return m_FakeObjID; } }

            public int getGuestNameHeightCount()
            {
                return 4;
            }

            /// <summary>
            /// Returns the guest name height for idx 0 to 3; any other index returns 0.0f instead
            /// of throwing.
            /// </summary>
            public float GetGuestNameHeightbyIndex(int idx)
            {
                if (idx >= 0 && idx < 4)
                {
                    return m_GuestNameHeight[idx];
                }

                return 0.0f;
            }

            public int getHeadInfoAddHeightCount()
            {
                return 5;
            }

            /// <summary>
            /// Accepts idx 0 to 4, one more than the other getters, because this array has five
            /// slots; an index out of range gives 0.0f.
            /// </summary>
            public float GetHeadInfoAddHeightbyIndex(int idx)
            {
                if (idx >= 0 && idx < 5)
                {
                    return m_HeadInfoAddHeight[idx];
                }

                return 0.0f;
            }

            public int Id { get { return m_Id; } }
            public int IsInteractMount { get { return m_IsInteractMount; } }
            public string MountModel { get { return m_MountModel; } }

            public int getRFlyCount()
            {
                return 4;
            }

            /// <summary>
            /// Returns the fly animation id for idx 0 to 3, and -1 for any other index.
            /// GetRStandbyIndex does the same for stand ids.
            /// </summary>
            public int GetRFlybyIndex(int idx)
            {
                if (idx >= 0 && idx < 4)
                {
                    return m_RFly[idx];
                }

                return -1;
            }

            public int getRStandCount()
            {
                return 4;
            }

            public int GetRStandbyIndex(int idx)
            {
                if (idx >= 0 && idx < 4)
                {
                    return m_RStand[idx];
                }

                return -1;
            }

            public int RideDown { get { return m_RideDown; } }
            public int RideFly { get { return m_RideFly; } }
            public int RideIdle { get { return m_RideIdle; } }
            public int RideRide { get { return m_RideRide; } }
            public int RideStand { get { return m_RideStand; } }
            public int RideUp { get { return m_RideUp; } }
            public float ScaleX { get { return m_ScaleX; } }
            public float ScaleY { get { return m_ScaleY; } }
            public float ScaleZ { get { return m_ScaleZ; } }
            public short SoundID { get { return m_SoundID; } }
            public string TalismanName { get { return m_TalismanName; } }
            public float TalismanOffsetX { get { return m_TalismanOffsetX; } }
            public float TalismanOffsetY { get { return m_TalismanOffsetY; } }
            public float TalismanOffsetZ { get { return m_TalismanOffsetZ; } }
            public float TalismanRotateX { get { return m_TalismanRotateX; } }
            public float TalismanRotateY { get { return m_TalismanRotateY; } }
            public float TalismanRotateZ { get { return m_TalismanRotateZ; } }
            public float TalismanScale { get { return m_TalismanScale; } }

            /// <summary>
            /// Returns true or throws; a false result from TableManager.ReaderPList becomes a
            /// TableException naming the file.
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
            /// Rejects a row whose length isn't 53 with a TableException carrying both counts,
            /// before any field is set. Strings are stored as given, floats go through
            /// TableManager.ConvertToSingle and ints through TableManager.ConvertToInt32, except
            /// the sound id. The fields are private and the class isn't partial, so this method is
            /// their only writer; after it returns, callers see the row only through getters.
            /// </summary>
            public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
            {
                if (valuesList.Length != (int)_ID.MAX_RECORD)
                {
                    throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD,
                        valuesList.Length);
                }

                Tab_CharMount node = new Tab_CharMount();
                node.m_AffectByTerrain = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AFFECTBYTERRAIN]);
                node.m_AnimRideDelay = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ANIMRIDEDELAY]);
                // Each array slot is filled from its own group: slot 0 reads column 32 and slot 3
                // reads column 44, four columns apart.
                node.m_BPM[0] = valuesList[(int)_ID.ID_BP_M_1];
                node.m_BPM[1] = valuesList[(int)_ID.ID_BP_M_2];
                node.m_BPM[2] = valuesList[(int)_ID.ID_BP_M_3];
                node.m_BPM[3] = valuesList[(int)_ID.ID_BP_M_4];
                node.m_BPW[0] = valuesList[(int)_ID.ID_BP_W_1];
                node.m_BPW[1] = valuesList[(int)_ID.ID_BP_W_2];
                node.m_BPW[2] = valuesList[(int)_ID.ID_BP_W_3];
                node.m_BPW[3] = valuesList[(int)_ID.ID_BP_W_4];
                // The single BindPointM and BindPointW columns, 13 and 14, are separate from the
                // four grouped bind points and are stored in their own fields.
                node.m_BindPointM = valuesList[(int)_ID.ID_BINDPOINT_M];
                node.m_BindPointW = valuesList[(int)_ID.ID_BINDPOINT_W];
                node.m_DelaySound = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DELAYSOUND]);
                node.m_FakeObjID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FAKEOBJID]);
                node.m_GuestNameHeight[0] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_GUESTNAMEHEIGHT1]);
                node.m_GuestNameHeight[1] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_GUESTNAMEHEIGHT2]);
                node.m_GuestNameHeight[2] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_GUESTNAMEHEIGHT3]);
                node.m_GuestNameHeight[3] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_GUESTNAMEHEIGHT4]);
                // HeadInfoAddHeight index 0 reads column 16, and the guest name heights below
                // start at column 49. Both arrays are zero-based even though one set of column
                // names starts at 1.
                node.m_HeadInfoAddHeight[0] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HEADINFOADDHEIGHT0]);
                node.m_HeadInfoAddHeight[1] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HEADINFOADDHEIGHT1]);
                node.m_HeadInfoAddHeight[2] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HEADINFOADDHEIGHT2]);
                node.m_HeadInfoAddHeight[3] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HEADINFOADDHEIGHT3]);
                node.m_HeadInfoAddHeight[4] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HEADINFOADDHEIGHT4]);
                node.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
                node.m_IsInteractMount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISINTERACTMOUNT]);
                node.m_MountModel = valuesList[(int)_ID.ID_MOUNTMODEL];
                node.m_RFly[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RFLY_1]);
                node.m_RFly[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RFLY_2]);
                node.m_RFly[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RFLY_3]);
                node.m_RFly[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RFLY_4]);
                node.m_RStand[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RSTAND_1]);
                node.m_RStand[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RSTAND_2]);
                node.m_RStand[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RSTAND_3]);
                node.m_RStand[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RSTAND_4]);
                node.m_RideDown = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RIDE_DOWN]);
                node.m_RideFly = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RIDE_FLY]);
                node.m_RideIdle = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RIDE_IDLE]);
                node.m_RideRide = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RIDE_RIDE]);
                node.m_RideStand = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RIDE_STAND]);
                node.m_RideUp = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RIDE_UP]);
                node.m_ScaleX = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_SCALEX]);
                node.m_ScaleY = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_SCALEY]);
                node.m_ScaleZ = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_SCALEZ]);
                // Convert.ToInt16 throws FormatException for non-numeric text and
                // OverflowException outside -32768 to 32767, and returns 0 for null.
                node.m_SoundID = Convert.ToInt16(valuesList[(int)_ID.ID_SOUNDID]);
                node.m_TalismanName = valuesList[(int)_ID.ID_TALISMANNAME];
                node.m_TalismanOffsetX = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_TALISMANOFFSETX]);
                node.m_TalismanOffsetY = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_TALISMANOFFSETY]);
                node.m_TalismanOffsetZ = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_TALISMANOFFSETZ]);
                node.m_TalismanRotateX = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_TALISMANROTATEX]);
                node.m_TalismanRotateY = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_TALISMANROTATEY]);
                node.m_TalismanRotateZ = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_TALISMANROTATEZ]);
                node.m_TalismanScale = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_TALISMANSCALE]);

                // Each call adds one node to the list for skey, creating the list the first time,
                // so duplicate keys keep all rows in call order.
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
