/*
 * Holds client-side mission data: fixed limits and IDs, lists of target points per key, groups of
 * mission IDs, a map from mission to special scene, and two lookups over these. All data is static
 * and is built when the class is first used. Every reader shares the same collections, and nothing
 * in this file changes them after they are built. GetSpecialMisCopySceneID reads
 * SpecialMisCopyScene and falls back to Invalid_ID. IsSpecialMisCopySceneTeamTargetId checks
 * membership in SpecialMisCopySceneAutoTeamTargetId. ZhongDuDiZiDataID repeats the five
 * ZhongDuDiZi arrays' values in the same order, but as its own arrays, so editing one copy leaves
 * the other unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

using Games.Item;
using Games.Mission;

namespace Games.GlobeDefine
{
    /// <summary>
    /// Every member is static or const, apart from the nested ScenePos type, so its data is reached
    /// through the class name.
    /// </summary>
    class MisConstVal
    {
        /// <summary>
        /// One target point: a scene ID, a position on the ground plane and a fly height.
        /// MultTarPos holds lists of these.
        /// </summary>
        public class ScenePos
        {
            public int m_nSceneID;
            /// <summary>
            /// Holds the world x and z coordinates in its x and y slots, as the constructor fills
            /// it.
            /// </summary>
            public Vector2 m_vPos;
            /// <summary>
            /// Stays -1 unless a fourth constructor argument is given. The MultTarPos entries that
            /// pass one use values from 0 to 10.
            /// </summary>
            public float m_fFlyHeight;

            /// <summary>
            /// fPosZ goes into m_vPos.y, so code that wants a 3D point must read y back as z.
            /// </summary>
            public ScenePos(int nSceneID, float fPosX, float fPosZ, float fFlyHeight = -1)
            {
                m_nSceneID = nSceneID;
                // Vector2 is a struct held in a field, so these in-place writes change this
                // object's own copy.
                m_vPos.x = fPosX;
                m_vPos.y = fPosZ;
                m_fFlyHeight = fFlyHeight;
            }
        }

        public const byte MAX_MISSION_PARAM_NUM = 8;

        public const byte MAX_CHAR_MISSION_NUM = 18;

        public const uint MAX_CHAR_MISSION_FLAG_LEN = 128;

        public const int MAX_GUILDMIS_CIRCLE_NUM = 20;

        public const int MAX_SCENECIRCLEMIS_CIRCLE_NUM = 20;

        public const int MASTER_MIS_CIRCLE_NUM = 10;

        /// <summary>
        /// The value GetSpecialMisCopySceneID returns for a mission that has no entry in
        /// SpecialMisCopyScene.
        /// </summary>
        public const int Invalid_ID = -1;

        public const int PARAM_DEFAULT_INDEX = 0;

        public const int MEIYUJIAYAO_TVID = 10;

        public const int DEFAULTDIALOG_FAKEOBJID = 23;

        public const int PICKITEM_ANIMATION_ID = 142;

        /*begin 启示任务常量*/
        public const int QIGAI_ZHIQIANJIN_MAXCOUNT = 3;

        public const int MIS_AISHENGTANQI_HOUR_21 = 21;

        public const int MIS_AISHENGTANQI_MINUTE_15 = 15;

        public const int MIS_SCENECIRCLEMIS_NEEDLEVEL = 22;

        public const int MIS_GUILDMIS_NEEDLEVEL = 27;

        public const int MIS_BAIYISHAOXIAO_MOUNT_NUM = 3;

        public const int MIS_GUILD_NPCID = 1447;

        public const int MIS_SANJIANQIKOU = 309;
        /*end*/
        public const int MAX_ITEMPROMPT_NEWGUIDECOUNT = 2;

        public const int GUOFUZHISHI_ACHIID = 9;

        public const int MIS_INTERACTID_CHOUZUIBA = 6;
        public const int MIS_INTERACTID_CHOUZUIBA_2 = 8;

        /// <summary>
        /// Maps an integer key to its target points. Each list holds one to five points, and every
        /// point in a list shares one scene ID. The initializer calls Add, so a repeated key would
        /// throw when the class initializes. Reading a missing key with the indexer throws
        /// KeyNotFoundException, so check with ContainsKey or TryGetValue first. The lists are
        /// shared, so changing one changes it for every reader.
        /// </summary>
        public static Dictionary<int, List<ScenePos>> MultTarPos = new Dictionary<int, List<ScenePos>>()
        {
            {43,    new List<ScenePos>()
                {
                    new ScenePos(5,16.76f,1.8f),
                    new ScenePos(5,8.98f,6.61f),
                    new ScenePos(5,14.54f,10.09f),
                }
            },
            {46,    new List<ScenePos>()
                {
                    new ScenePos(5,12.09f,10.44f),
                    new ScenePos(5,11.48f,3.04f),
                    new ScenePos(5,15.24f,6.17f),
                }
            },
            {211,    new List<ScenePos>()
                {
                    new ScenePos(10,30.59f,73.41f),
                    new ScenePos(10,54.21f, 85.95f),
                    new ScenePos(10,80.42f, 84.75f),
                }
            },
            {222,    new List<ScenePos>()
                {
                    new ScenePos(10,77.10f,53.58f),
                    new ScenePos(10,86.36f, 77.63f),
                    new ScenePos(10,75.27f, 74.31f),
                }
            },
            {296,    new List<ScenePos>()
                {
                    new ScenePos(11,69.11f, 109.67f),
                    new ScenePos(11,79.38f, 121.79f),
                    new ScenePos(11,87.79f, 103.79f),
                }
            },
            {62,    new List<ScenePos>()
                {
                    new ScenePos(30,15.36f, 37.26f),
                }
            },
            {355,    new List<ScenePos>()
                {
                    new ScenePos(5,15.57f, 110, 0),
                    new ScenePos(5,54.19f, 84.3f, 10),
                    new ScenePos(5,26.37f, 42.10f, 0),
                }
            },
            {357,    new List<ScenePos>()
                {
                    new ScenePos(29,15.61f, 108.59f),
                    new ScenePos(29,15.34f, 119.16f),
                }
            },
            {768,    new List<ScenePos>()
                {
                    new ScenePos(42,53.06f, 67.67f),
                    new ScenePos(42,55.55f, 53.56f),
                    new ScenePos(42,61.18f, 47.07f),
                }
            },
            {897,    new List<ScenePos>()
                {
                    new ScenePos(42,55.42f, 58.52f),
                    new ScenePos(42,55.79f, 48.12f),
                    new ScenePos(42,66.47f, 47.51f),
                }
            },
            {898,    new List<ScenePos>()
                {
                    new ScenePos(42,84.36f, 59.07f),
                    new ScenePos(42,73.62f, 71.36f),
                    new ScenePos(42,90.72f, 65.67f),
                }
            },
            {899,    new List<ScenePos>()
                {
                    new ScenePos(42,86.06f, 63.14f),
                    new ScenePos(42,68.20f, 72.95f),
                    new ScenePos(42,92.18f, 71.06f),
                }
            },
            {2790,    new List<ScenePos>()
                {
                    new ScenePos(42,61.37f, 61.88f),
                    new ScenePos(42,65.35f, 53.37f),
                    new ScenePos(42,47.69f, 75.54f),
                }
            },
            {770,    new List<ScenePos>()
                {
                    new ScenePos(42,63.82f, 47.49f),
                    new ScenePos(42,55.91f, 49.41f),
                    new ScenePos(42,55.57f, 56.01f),
                }
            },
            {779,    new List<ScenePos>()
                {
                    new ScenePos(42,12.14f, 20.36f),
                    new ScenePos(42,14.15f, 29.6f),
                    new ScenePos(42,24.68f, 24.82f),
                }
            },
            {989,    new List<ScenePos>()
                {
                    new ScenePos(44,4.18f, 98.79f),
                    new ScenePos(44,2.64f, 87.34f),
                    new ScenePos(44,9.86f, 98.67f),
                }
            },
            {1022,    new List<ScenePos>()
                {
                    new ScenePos(44,79.7f,106.97f),
                    new ScenePos(44,94.89f,103.99f),
                    new ScenePos(44,82.49f,111.02f),
                }
            },
            {1015,    new List<ScenePos>()
                {
                    new ScenePos(58,79.57f,88.5f),
                    new ScenePos(58,74.02f,87.23f),
                }
            },
            {783,    new List<ScenePos>()
                {
                    new ScenePos(42,25.8f,42.5f),
                    new ScenePos(42,22f,36.8f),
                    new ScenePos(42,36.41f,46.92f),
                }
            },

            {1242,    new List<ScenePos>()
                {
                    new ScenePos(5,33,41),
                    new ScenePos(5,84,78),
                    new ScenePos(5,58,118),
                }
            },

            //纠结的护符
            {2203,    new List<ScenePos>()
                {
                    new ScenePos(6,14.62f,88.18f,2),
                    new ScenePos(6,41.31f,65.93f,4),
                    new ScenePos(6,80.16f,64.39f,5),
                    new ScenePos(6,79.79f,22.13f,1),
                    new ScenePos(6,93.03f,88.71f,7),
                }
            },

            //糟鬼的护符
            {2204,    new List<ScenePos>()
                {
                    new ScenePos(10,68.56f,3.27f,3),
                    new ScenePos(10,65.46f,33.54f,5),
                    new ScenePos(10,94.99f,29.97f,2),
                    new ScenePos(10,75.66f,96.95f,5),
                    new ScenePos(10,19.62f,57.28f,5),
                }
            },

            //孽鬼的护符
            {2205,    new List<ScenePos>()
                {
                    new ScenePos(11,60.63f,67.27f,2),
                    new ScenePos(11,49.62f,89.43f,5),
                    new ScenePos(11,26.83f,32.75f,6),
                    new ScenePos(11,81.47f,18.81f,3),
                    new ScenePos(11,108.23f,35.98f,0),
                }
            },

            //滑舌的护符
            {2206,    new List<ScenePos>()
                {
                    new ScenePos(12,28.55f,49.24f,5),
                    new ScenePos(12,36f,71f,0),
                    new ScenePos(12,86.18f,84.59f,4),
                    new ScenePos(12,75.7f,55.48f,5),
                    new ScenePos(12,94.28f,53.58f,3),
                }
            },
            
            //珍藏肥料
            {2818,    new List<ScenePos>()
                {
                    new ScenePos(220,72f,55.4f,5),
                    new ScenePos(220,78.2f,77.7f,0),
                    new ScenePos(220,65.1f,98.6f,4),
                    new ScenePos(220,41.5f,78.3f,5),
                    new ScenePos(220,14.5f,79.1f,3),
                }
            },
        };

        /// <summary> 
        /// 完成守卫首次悬赏最先到达的五名玩家的任务
        /// </summary>
        public static int[] ShouWeiDataID = { 339, 341, 342 };

        /// <summary>
        /// 完成首次悬赏最先到达的五名玩家任务
        /// </summary>
        public static int[] GuoFuDataID = { 332, 333, 334 };

        /// <summary>
        /// 完成召集任务
        /// </summary>
        public static int[] ZhaoJiDataID = { 348, 349, 350 };

        /// <summary>
        /// 完成捞油任务
        /// </summary>
        public static int[] LaoYouDataID = { 484, 485, 486 };

        /// <summary>
        /// 完成青云中毒弟子任务
        /// </summary>
        public static int[] ZhongDuDiZiDataID_QINGYUN = { 593, 594, 595 };

        /// <summary>
        /// 完成天音中毒弟子任务
        /// </summary>
        public static int[] ZhongDuDiZiDataID_TIANYIN = { 596, 597, 598 };

        /// <summary>
        /// 完成鬼王中毒弟子任务
        /// </summary>
        public static int[] ZhongDuDiZiDataID_GUIWANG = { 599, 600, 601 };

        /// <summary>
        /// 完成合欢中毒弟子任务
        /// </summary>
        public static int[] ZhongDuDiZiDataID_HEHUAN = { 602, 603, 604 };

        /// <summary>
        /// 完成凤翔中毒弟子任务
        /// </summary>
        public static int[] ZhongDuDiZiDataID_FENGXIANG = { 2440, 2441, 2442 };

        /// <summary>
        /// 完成衡器书霸任务
        /// </summary>
        public static int[] HengQiShuBaDataID = { 834, 835, 836 };

        /// <summary>
        /// 完成中毒弟子任务
        /// </summary>
        public static int[][] ZhongDuDiZiDataID = 
        {
            new int[] { 593, 594, 595 },
            new int[] { 596, 597, 598 },
            new int[] { 599, 600, 601 },
            new int[] { 602, 603, 604 },
            new int[] { 2440, 2441, 2442 }
        };

        /*
         *  副本任务类型id: 副本特殊场景id
         */
        public static Dictionary<int, int> SpecialMisCopyScene = new Dictionary<int, int>()
        {
            {62, 30},
            {1280, 66},
            {801, 92},
            {876, 93},
            {658, 193},
            {678, 194},
            {695, 195},
            {851, 197},
            {863, 198},
            {1000, 200},
            {1032, 201},
            {2087, 202},
            {2089, 203},
            {1250, 204},
            {1260, 205},
            {2120, 206},
            {2608, 215}
        };

        /// <summary>
        /// Team target IDs that IsSpecialMisCopySceneTeamTargetId treats as special. It has 17
        /// entries; for example, 44, 48 and 51 are absent. Order carries no meaning for the
        /// Contains check.
        /// </summary>
        public static List<int> SpecialMisCopySceneAutoTeamTargetId = new List<int>(){ 
            19, 
            41,42,43,45,46,47,49,
            50,52,53,54,55,56,57,58,59
        };


        /// <summary>
        /// 判断副本类型是特殊的
        /// 长安市场下面的任务都是走普通流程，不判定为特殊（门派试炼、挑战BOSS)
        /// </summary>
        /// <param name="AutoTeamTargetId"></param>
        /// <returns></returns>
        public static bool IsSpecialMisCopySceneTeamTargetId(int AutoTeamTargetId)
        {
            // List.Contains scans the 17 entries one by one with int equality. For example, 45
            // gives true and 44 gives false.
            if (SpecialMisCopySceneAutoTeamTargetId.Contains(AutoTeamTargetId))
            {
                return true;
            }
            // Any ID not in the list, Invalid_ID included, ends up here.
            return false;
        }

        /// <summary>
        /// 获取特殊副本场景
        /// </summary>
        /// <param name="nMisID">任务id</param>
        /// <returns></returns>
        public static int GetSpecialMisCopySceneID(int nMisID)
        {
            // Starts at Invalid_ID (-1), so a mission with no special scene gets -1 rather than 0.
            int nSceneID = Invalid_ID;
            // The key is checked before indexing because the Dictionary indexer throws on a
            // missing key. For example, 801 passes and yields 92, while 999 keeps -1.
            if (SpecialMisCopyScene.ContainsKey(nMisID) == true)
            {
                nSceneID = SpecialMisCopyScene[nMisID];
            }
            // Callers must test for -1 before using the result as a scene ID.
            return nSceneID;
        }
    }

    /// <summary>
    /// Static colors and IDs shared by all readers. The fields are not readonly, so an assignment
    /// replaces them for everyone.
    /// </summary>
    public class NPCColor
    {
        /// <summary>
        /// Each Color is built once, on first use of the class, by Utils.GetColorByString, so the
        /// conversion from string to Color is decided there.
        /// </summary>
        public static Color DIE = Utils.GetColorByString("868686");
        public static Color FRIEND = Utils.GetColorByString("70E718");
        public static Color NEUTRAL = Utils.GetColorByString("E7D718");
        public static Color ENEMY = Utils.GetColorByString("E71818");

        /// <summary>
        /// Four entries, 1 through 4. The array is static and mutable, so a write to an element is
        /// seen everywhere.
        /// </summary>
        public static int[] ProfessionDicID = { 1, 2, 3, 4 };
    }

}
