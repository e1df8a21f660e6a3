/*
 * Holds one row of a character model table read from a text file, with its columns mapped by
 * position to name, title, resource and animation paths, display heights, scale, sound and effect
 * ids, offsets and collider sizes. LoadTable passes the table path, SerializableTable and the
 * caller's dictionary to TableManager.ReaderPList. SerializableTable checks the column count,
 * builds one instance, parses each column into it and appends it to the list under the given key.
 * From outside, an instance is read only through getters, and the three death sound ids sit in a
 * fixed array read by index.
 */
using System;
using System.Collections.Generic;

namespace Games
{
    namespace Table
    {

        [System.Serializable]
        public class Tab_CharModel
        {
            /// <summary>
            /// Relative path of the table file. GetInstanceFile returns it, and both LoadTable and
            /// the error messages in SerializableTable use it, so changing it moves the load and
            /// the reported name together.
            /// </summary>
            private const string TAB_FILE_DATA = "Table/CharModel.txt";

            /// <summary>
            /// Maps each field to its column position in a row. ID_ID becomes 0 after INVLAID_INDEX
            /// = -1, and ID_NAME is set to 2, so column 1 has no member and is never read.
            /// MAX_RECORD follows ID_NPCATTACK2SOUNDID = 31, so it is 32, the exact column count a
            /// row must have. Adding a column means adding a member before MAX_RECORD and a
            /// matching assignment in SerializableTable.
            /// </summary>
            private enum _ID
            {
                INVLAID_INDEX = -1,
                ID_ID,                      //序号
                ID_NAME = 2,                //名称
                ID_TITLE = 3,               //称谓
                ID_RESPATH = 4,             //主纹理路径
                ID_COMMONANIMPATH = 5,      //动画文件路径
                ID_ANIMPATH = 6,            //动画文件后缀
                ID_HEADPIC = 7,             //头像
                ID_HALFFAKEOJBID = 8,       //头像ID
                ID_HEADINFOHEIGHT = 9,      //血条与特效显示高度
                ID_DAMAGEBOARDHEIGHT = 10,  //伤害显示高度
                ID_SCALE = 11,              //模型缩放比
                ID_DEADSOUND01 = 12,        //死亡音效ID1
                ID_DEADSOUND02 = 13,        //死亡音效ID2
                ID_DEADSOUND03 = 14,        //死亡音效ID3
                ID_DEADEFFECTID = 15,       //死亡特效ID
                ID_SPECIALSTANDANIMID = 16, //特效Stand动作ID
                ID_SPECIALRUNANIMID = 17,   //特效Run动作ID
                ID_SPECIALDEADANIMID = 18,  //特效Dead动作ID
                ID_ATTACKSOUNDRATE = 19,    //攻击触发音效概率
                ID_ATTCACKSOUNDID = 20,     //攻击触发音效ID
                ID_HITSOUNDRATE = 21,       //受击触发音效概率
                ID_HITSOUNDID = 22,         //受击触发音效ID
                ID_MODELTYPE = 23,          //模型类型
                ID_EFFECTSCALE = 24,        //特效对应缩放比例
                ID_OFFSETX = 25,            //模型偏移坐标X
                ID_OFFSETY = 26,            //模型偏移坐标Y
                ID_OFFSETZ = 27,            //模型偏移坐标Z
                ID_COLLIDERRADIUS = 28,     //碰撞区域半径
                ID_COLLIDERHEIGHT = 29,     //碰撞区域高度
                ID_NPCATTACK1SOUNDID = 30,  //Npc攻击1音效偏移限制
                ID_NPCATTACK2SOUNDID = 31,  //Npc攻击2音效偏移限制
                MAX_RECORD,
            }

            private string m_AnimPath;
            private int m_AttackSoundRate;
            private int m_AttcackSoundId;
            private float m_ColliderHeight;
            private float m_ColliderRadius;
            private string m_CommonAnimPath;
            private float m_DamageBoardHeight;
            /// <summary>
            /// Holds the three death sound ids from columns 12 to 14, in that order. The array is
            /// allocated for each instance here, so SerializableTable can write into its slots
            /// directly.
            /// </summary>
            private short[] m_DeadSound = new short[3];
            private int m_DeadEffectId;
            private float m_EffectScale;
            private int m_HalfFakeOjbID;
            private float m_HeadInfoHeight;
            private string m_HeadPic;
            private int m_HitSoundId;
            private int m_HitSoundRate;
            private int m_Id;
            private int m_ModelType;
            private string m_Name;
            private int m_NpcAttack1SoundId;
            private int m_NpcAttack2SoundId;
            private float m_OffsetX;
            private float m_OffsetY;
            private float m_OffsetZ;
            private string m_ResPath;
            private float m_Scale;
            private int m_SpecialDeadAnimId;
            private int m_SpecialRunAnimId;
            private int m_SpecialStandAnimId;
            private string m_Title;

            public static string GetInstanceFile()
            {
                return TAB_FILE_DATA;
            }

            public string AnimPath { get { return m_AnimPath; } }
            public int AttackSoundRate { get { return m_AttackSoundRate; } }
            public int AttcackSoundId { get { return m_AttcackSoundId; } }
            public float ColliderHeight { get { return m_ColliderHeight; } }
            public float ColliderRadius { get { return m_ColliderRadius; } }
            public string CommonAnimPath { get { return m_CommonAnimPath; } }
            public float DamageBoardHeight { get { return m_DamageBoardHeight; } }
            public int DeadEffectId { get { return m_DeadEffectId; } }

            /// <summary>
            /// Returns the fixed length of the death sound array, which matches the three columns
            /// read in SerializableTable. It must change together with the array size and the index
            /// check in GetDeadSoundbyIndex.
            /// </summary>
            public int getDeadSoundCount()
            {
                return 3;
            }

            /// <summary>
            /// Returns the death sound id at idx for 0, 1 or 2, which come from columns 12, 13 and
            /// 14. Any other index, for example 3 or -1, returns -1 instead of throwing.
            /// </summary>
            public short GetDeadSoundbyIndex(int idx)
            {
                if(idx >= 0 && idx < 3)
                {
                     return m_DeadSound[idx];
                }

                return -1;

            }
            public float EffectScale { get { return m_EffectScale; } }
            public int HalfFakeOjbID { get { return m_HalfFakeOjbID; } }
            public float HeadInfoHeight { get { return m_HeadInfoHeight; } }
            public string HeadPic { get { return m_HeadPic; } }
            public int HitSoundId { get { return m_HitSoundId; } }
            public int HitSoundRate { get { return m_HitSoundRate; } }
            public int Id { get { return m_Id; } }
            public int ModelType { get { return m_ModelType; } }
            public string Name { get { return m_Name; } }
            public int NpcAttack1SoundId { get { return m_NpcAttack1SoundId; } }
            public int NpcAttack2SoundId { get { return m_NpcAttack2SoundId; } }
            public float OffsetX { get { return m_OffsetX; } }
            public float OffsetY { get { return m_OffsetY; } }
            public float OffsetZ { get { return m_OffsetZ; } }
            public string ResPath { get { return m_ResPath; } }
            public float Scale { get { return m_Scale; } }
            public int SpecialDeadAnimId { get { return m_SpecialDeadAnimId; } }
            public int SpecialRunAnimId { get { return m_SpecialRunAnimId; } }
            public int SpecialStandAnimId { get { return m_SpecialStandAnimId; } }
            public string Title { get { return m_Title; } }

            /// <summary>
            /// Loads the whole table into _tab by passing the file path, SerializableTable and the
            /// dictionary to TableManager.ReaderPList. It never returns false: a false result from
            /// the reader becomes a TableException, so callers see only true or an exception.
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
            /// Builds one instance from one row and stores it under skey. valuesList must have
            /// exactly 32 entries; otherwise a TableException naming the file and both counts is
            /// thrown before any parsing. Text columns are stored as given, and numeric ones go
            /// through TableManager.ConvertToInt32 or ConvertToSingle. The fields are private and
            /// the class isn't partial, so this is the only place that sets them.
            /// </summary>
            public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
            {
                if (valuesList.Length != (int)_ID.MAX_RECORD)
                {
                    throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD,
                        valuesList.Length);
                }

                Tab_CharModel node = new Tab_CharModel();
                node.m_AnimPath = valuesList[(int)_ID.ID_ANIMPATH];
                node.m_AttackSoundRate = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTACKSOUNDRATE]);
                node.m_AttcackSoundId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTCACKSOUNDID]);
                node.m_ColliderHeight = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_COLLIDERHEIGHT]);
                node.m_ColliderRadius = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_COLLIDERRADIUS]);
                node.m_CommonAnimPath = valuesList[(int)_ID.ID_COMMONANIMPATH];
                node.m_DamageBoardHeight = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_DAMAGEBOARDHEIGHT]);
                node.m_DeadEffectId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DEADEFFECTID]);
                // The death sound columns use Convert.ToInt16, which throws FormatException for
                // non-numeric text and OverflowException outside -32768 to 32767, and returns 0
                // for a null string.
                node.m_DeadSound[0] = Convert.ToInt16(valuesList[(int)_ID.ID_DEADSOUND01]);
                node.m_DeadSound[1] = Convert.ToInt16(valuesList[(int)_ID.ID_DEADSOUND02]);
                node.m_DeadSound[2] = Convert.ToInt16(valuesList[(int)_ID.ID_DEADSOUND03]);
                node.m_EffectScale = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_EFFECTSCALE]);
                node.m_HalfFakeOjbID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HALFFAKEOJBID]);
                node.m_HeadInfoHeight = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_HEADINFOHEIGHT]);
                node.m_HeadPic = valuesList[(int)_ID.ID_HEADPIC];
                node.m_HitSoundId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HITSOUNDID]);
                node.m_HitSoundRate = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HITSOUNDRATE]);
                node.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
                node.m_ModelType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MODELTYPE]);
                node.m_Name = valuesList[(int)_ID.ID_NAME];
                node.m_NpcAttack1SoundId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NPCATTACK1SOUNDID]);
                node.m_NpcAttack2SoundId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NPCATTACK2SOUNDID]);
                node.m_OffsetX = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_OFFSETX]);
                node.m_OffsetY = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_OFFSETY]);
                node.m_OffsetZ = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_OFFSETZ]);
                node.m_ResPath = valuesList[(int)_ID.ID_RESPATH];
                node.m_Scale = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_SCALE]);
                node.m_SpecialDeadAnimId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPECIALDEADANIMID]);
                node.m_SpecialRunAnimId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPECIALRUNANIMID]);
                node.m_SpecialStandAnimId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPECIALSTANDANIMID]);
                node.m_Title = valuesList[(int)_ID.ID_TITLE];

                // Rows that share a key are not replaced: each node is appended to the list under
                // skey, so a key used twice ends up with two entries in the order they were passed
                // in. The key comes from the caller, not from m_Id.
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
