/*
 * Static client-side store for the player's missions: it keeps the owned mission list and
 * per-scene circle data, copies server packets into them, and sends state and parameter change
 * requests back. Each mission action and server reply is routed to one of six per-type option
 * objects, chosen from the mission's base table row. A click on a tracked mission first runs a
 * long chain of per-mission checks that may open a UI, start a guide or request completion; a path
 * is built only when no check claims the click, and an event is attached to fire on arrival.
 * Fly-idle and interaction checks offer further missions through OK/Cancel boxes whose callbacks
 * call MisAccept. All fields are static, so list contents persist until Init or SyncMisList clears
 * them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;
using Games.LogicObj;
using Games.Item;
using Games.Scene;

namespace Games.Mission
{
    public class MissionManager
    {
        /// <summary>
        /// Shared by reference with every option object below. It must stay declared before them,
        /// because static initializers run in textual order and each option constructor receives
        /// this field's current value.
        /// </summary>
        private static MissionList m_MisList = new MissionList();
        /// <summary>
        /// Circle entries keyed by scene ID. UpdateCircleData fills them, and the circle option
        /// receives the same map, so both see the same entries. Init clears it.
        /// </summary>
        private static Dictionary<int, CircleData> m_CircleDataMap = new Dictionary<int, CircleData>();
        public static bool IsIgnoreMisPre = false;
        /// <summary>
        /// One handler per mission type. GetOption picks among these six, and the main-type handler
        /// also serves as its fallback.
        /// </summary>
        private static MainMisOption m_MainMisOpt = new MainMisOption(m_MisList);
        private static BranchMisOption m_BranchMisOpt = new BranchMisOption(m_MisList);
        private static SurpriseMisOption m_SurpriseMisOpt = new SurpriseMisOption(m_MisList);
        private static CircleMisOption m_CircleMisOpt = new CircleMisOption(m_MisList, m_CircleDataMap);
        private static GuildMisOption m_GuildMisOpt = new GuildMisOption(m_MisList);
        private static ActivityMisOption m_ActivityMisOpt = new ActivityMisOption(m_MisList);
        /// <summary>
        /// When this flag is set, the first entry of the next non-empty UpdateCircleData call opens
        /// the accept UI for that entry's current mission, if the ID is not negative, and the flag
        /// is then cleared. Init resets all three flags.
        /// </summary>
        public static bool IsCircleMisShowAcptUI = false;
        public static bool IsGuildMisShowAcptUI = false;
        public static bool IsActivityMisShowAcptUI = false;
        /// <summary>
        /// These five hold mission IDs that Init looks up through the main option, from row 1 of
        /// the profession mission config at profession indices 0 to 4. OnMoveOverMisEvent compares
        /// against them, and they stay -1 until Init runs.
        /// </summary>
        private static int MisCatchFellowId_QingYun = -1;
        private static int MisCatchFellowId_TianYin = -1;
        private static int MisCatchFellowId_GuiWang = -1;
        private static int MisCatchFellowId_HeHuan = -1;
        private static int MisCatchFellowId_FenXiang = -1;
        /// <summary>
        /// IsPlayMisNewGuide matches these IDs while the mission is accepted. ID 13 also sits in
        /// the completed list, so it can trigger at both stages.
        /// </summary>
        private static List<int> AcceptedMisIDList = new List<int> { 13, 16, 20, 22, 23, 24, 35, 38, 39, 43, 50, 59,
            359, 360, 452, 25, 26, 1044, 925, 325, 355, 44, 46, 47, 49, 51, 55 };
        /// <summary>
        /// IsPlayMisNewGuide matches these IDs once the mission is in the completed state.
        /// Duplicates across the two lists are harmless because only Contains is used.
        /// </summary>
        private static List<int> CompleteMisIDList = new List<int> { 13, 354, 21, 22, 24, 35, 43, 50, 59,
            359, 360, 357, 40, 17, 27, 29, 356, 31, 33, 34, 1044, 1046, 925, 37, 358, 41, 355, 45, 52 };
        public static MissionList MisList
        {
            get
            {
                return m_MisList;
            }
        }

        public static Dictionary<int, CircleData> CircleDataMap
        {
            get
            {
                return m_CircleDataMap;
            }
        }

        /// <summary>
        /// Resets the shared list, the circle map and the UI flags. It then recomputes the five
        /// per-profession catch-fellow mission IDs through the main option. ZuiBaGuid is not
        /// cleared here.
        /// </summary>
        public static void Init()
        {
            m_MisList.CleanUp();
            IsIgnoreMisPre = false;
            m_CircleDataMap.Clear();
            IsCircleMisShowAcptUI = false;
            IsGuildMisShowAcptUI = false;
            IsActivityMisShowAcptUI = false;
            MisCatchFellowId_QingYun = m_MainMisOpt.GetAllOwnedMisIDByProId(1, 0);
            MisCatchFellowId_TianYin = m_MainMisOpt.GetAllOwnedMisIDByProId(1, 1);
            MisCatchFellowId_GuiWang = m_MainMisOpt.GetAllOwnedMisIDByProId(1, 2);
            MisCatchFellowId_HeHuan = m_MainMisOpt.GetAllOwnedMisIDByProId(1, 3);
            MisCatchFellowId_FenXiang = m_MainMisOpt.GetAllOwnedMisIDByProId(1, 4);
        }

        /// <summary>
        /// Chooses the handler from the MisType column of the mission's base row (variant 0). A
        /// missing row, or a type outside the six cases, falls through to the main option. The
        /// result is therefore never null, even for unknown IDs.
        /// </summary>
        private static MisOption GetOption(int nMisID)
        {
            Tab_MisBase tMis = TableManager.GetMisBaseByID(nMisID, 0);
            if (tMis != null)
            {
                switch ((MISTYPE)tMis.MisType)
                {
                    case MISTYPE.MISTYPE_MAIN: return m_MainMisOpt;
                    case MISTYPE.MISTYPE_BRANCH: return m_BranchMisOpt;
                    case MISTYPE.MISTYPE_SURPRISE: return m_SurpriseMisOpt;
                    case MISTYPE.MISTYPE_CIRCLE: return m_CircleMisOpt;
                    case MISTYPE.MISTYPE_GUILD: return m_GuildMisOpt;
                    case MISTYPE.MISTYPE_ACTIVITY: return m_ActivityMisOpt;
                }
            }
            return m_MainMisOpt;
        }

        /// <summary>
        /// Reads profession config row AllOwnedMisID and returns its entry at the ProfessionID
        /// index, or -1 when the row is missing. Init and the handlers below use the main option's
        /// lookup rather than this one.
        /// </summary>
        public static int GetAllOwnedMisIDByProId(int AllOwnedMisID, int ProfessionID)
        {
            Tab_ProfessionConfigMis tProMis = TableManager.GetProfessionConfigMisByID(AllOwnedMisID, 0);
            if (tProMis != null)
            {
                return tProMis.GetMisIDbyIndex(ProfessionID);
            }
            return -1;
        }

        /// <summary>
        /// Accept, commit and abandon only forward the request to the mission type's option. The
        /// On* methods below handle the server's replies.
        /// </summary>
        public static void MisAccept(int nMisID)
        {
            MisOption pOption = GetOption(nMisID);
            if (pOption != null)
            {
                pOption.Accept(nMisID);
            }
        }

        public static void MisCommit(int nMisID)
        {
            MisOption pOption = GetOption(nMisID);
            if (pOption != null)
            {
                pOption.Commit(nMisID);
            }
        }

        public static void MisAbandon(int nMisID)
        {
            MisOption pOption = GetOption(nMisID);
            if (pOption != null)
            {
                pOption.Abandon(nMisID);
            }
        }

        /// <summary>
        /// Builds a fresh Mission from the accept reply and hands it to the type's option. At most
        /// eight parameters are copied; a shorter nParam list leaves the later slots as CleanUp set
        /// them. The new-player guide check runs only when the option returns true, so a rejected
        /// mission starts no guide.
        /// </summary>
        public static void OnMisAccepted(ProtobufPacket.GC_MISSION_ACCEPT_RET packet)
        {
            MisOption option = GetOption(packet.nMisID);
            if (option == null)
            {
                return;
            }
            // CleanUp runs before any field is assigned, so every field the packet does not supply
            // starts from the same reset state.
            Mission mis = new Mission();
            mis.CleanUp();
            mis.MisID = packet.nMisID;
            mis.State = (MISSTATE)packet.yState;
            mis.Quality = (MISQUALITY)packet.yQuality;
            mis.Flags = (byte)packet.yFlag;
            mis.AcptTime = (long)packet.tAcptTime;
            for (int i = 0; i < 8 && i < packet.nParam.Count; ++i)
            {
                mis.SetParam(i, packet.nParam[i]);
            }
            if (option.OnMisAccepted(mis))
            {
                MisNewGuide(packet.nMisID);
            }
        }

        /// <summary>
        /// When the option accepts the commit, ShowNextMisAcptUI opens the accept dialog of the
        /// follow-up mission. A false result ends the method without any UI.
        /// </summary>
        public static void OnMisCommitted(int nMisID)
        {
            MisOption pOption = GetOption(nMisID);
            if (pOption == null)
            {
                return;
            }
            if (pOption.OnMisCommitted(nMisID))
            {
                ShowNextMisAcptUI(nMisID);
            }
        }

        public static void OnMisAbandoned(int nMisID)
        {
            MisOption pOption = GetOption(nMisID);
            if (pOption != null)
            {
                pOption.OnMisAbandoned(nMisID);
            }
        }

        /// <summary>
        /// Delegates to the type's option. AskSetMisState and AskSetMisParam use this as a gate and
        /// send nothing for missions that return false.
        /// </summary>
        public static bool IsClientMis(int nMisID)
        {
            MisOption pOption = GetOption(nMisID);
            if (pOption != null)
            {
                return pOption.IsClientMis(nMisID);
            }
            return false;
        }

        public static bool IsHaveMis()
        {
            return m_MisList.IsHaveMis();
        }

        public static bool IsHaveMis(int nMisID)
        {
            return m_MisList.IsMisInList(nMisID);
        }

        /// <summary>
        /// Reads the done flags that SyncMisList writes, rather than the owned list, so a mission
        /// can be done without being held.
        /// </summary>
        public static bool IsMisDone(int nMisID)
        {
            return m_MisList.IsMisDone(nMisID);
        }

        public static MISSTATE GetMisState(int nMisID)
        {
            return m_MisList.GetMisState(nMisID);
        }

        /// <summary>
        /// Applies the state locally through the option, then re-runs the guide check and the
        /// auto-path check. Both read the state back with GetMisState, so they must come after the
        /// option call to see what it stored.
        /// </summary>
        public static void SetMisState(int nMisID, MISSTATE yState)
        {
            MisOption pOption = GetOption(nMisID);
            if (pOption != null)
            {
                pOption.SetMisState(nMisID, yState);
            }
            MisNewGuide(nMisID);
            AutoPathSearch(nMisID);
        }

        public static int GetMisParam(int nMisID, int nIndex)
        {
            return m_MisList.GetMisParam(nMisID, nIndex);
        }

        /// <summary>
        /// Changes only the local copy through the option. Unlike SetMisState, it starts no guide
        /// or path.
        /// </summary>
        public static void SetMisParam(int nMisID, int nIndex, int nVal)
        {
            MisOption pOption = GetOption(nMisID);
            if (pOption != null)
            {
                pOption.SetMisParam(nMisID, nIndex, nVal);
            }
        }

        /// <summary>
        /// Sends a state change request for client missions only. For any other mission the call
        /// silently does nothing, which also makes every SetMis...Completed helper below a no-op
        /// for such missions.
        /// </summary>
        public static void AskSetMisState(int nMisID, MISSTATE yState)
        {
            if (!IsClientMis(nMisID))
            {
                return;
            }

            CG_MISSION_STATE_PAK packet = new CG_MISSION_STATE_PAK();
            packet.data.nMisID = nMisID;
            packet.data.State = (int)yState;
            packet.SendPacket();
        }

        /// <summary>
        /// The request carries the mission ID, slot index and value. The local list is not changed
        /// here.
        /// </summary>
        public static void AskSetMisParam(int nMisID, int nIndex, int nVal)
        {
            if (!IsClientMis(nMisID))
            {
                return;
            }

            CG_MISSION_PARAM_PAK packet = new CG_MISSION_PARAM_PAK();
            packet.data.nMisID = nMisID;
            packet.data.nIndex = nIndex;
            packet.data.nVal = nVal;
            packet.SendPacket();
        }

        /// <summary>
        /// Completes a mission the same way the per-mission helpers do: parameter 0 is set to 1
        /// first, then the completed state is requested. Missions not in the list are skipped.
        /// </summary>
        public static void SetMisCompleted(int nMisID)
        {
            if (!IsHaveMis(nMisID))
                return;

            AskSetMisParam(nMisID, 0, 1);
            AskSetMisState(nMisID, MISSTATE.MISSTATE_COMPLETED);
        }

        // 获得最近一个场景支线任务的场景SceneID
        public static int GetSceneCircleSceneID()
        {
            // Integer division by 1000 drops the last three decimal digits of the common data
            // value. Example: 45012 / 1000 = 45.
            return PlayerCommonData.GetCommonData(COMMONDATA.CD_MIS_SCENECIRCLE_DATA) / 1000;
        }

        // 获得场景的场景支线的CicleID
        public static int GetSceneCircleID(int nSceneID)
        {
            // Returns -1 when UpdateCircleData has never stored an entry for this scene.
            if (CircleDataMap.ContainsKey(nSceneID))
            {
                return CircleDataMap[nSceneID].CircleID;
            }
            return -1;
        }

        /// <summary>
        /// Takes the maximum circle ID from the scene circle table, or -1 when the scene has no
        /// row.
        /// </summary>
        public static int GetSceneMaxCircleID(int nSceneID)
        {
            Tab_SceneCircleMis scm = TableManager.GetSceneCircleMisByID(nSceneID, 0);
            if (scm != null)
            {
                return scm.MaxCircleID;
            }
            return -1;
        }

        /// <summary>
        /// Scans the circle map linearly for the scene whose current mission matches. It returns
        /// the first hit in dictionary enumeration order, or -1 when none matches.
        /// </summary>
        public static int GetSceneIDByMisID(int nMisID)
        {
            foreach (var item in CircleDataMap)
            {
                CircleData circleData = item.Value;
                if (circleData.CurMisID == nMisID)
                {
                    return item.Key;
                }
            }
            return -1;
        }

        /// <summary>
        /// The guild circle is the value divided by 1,000,000, while GetGuildMisID takes the
        /// remainder modulo 10,000. Example: 3000567 gives circle 3 and mission 567.
        /// </summary>
        public static int GetGuildCircleID()
        {
            return PlayerCommonData.GetCommonData(COMMONDATA.CD_GUILDMIS_DATA) / 1000000;
        }

        // 公会任务MisID
        public static int GetGuildMisID()
        {
            return PlayerCommonData.GetCommonData(COMMONDATA.CD_GUILDMIS_DATA) % 10000;
        }

        // 服务器通知
        public static void SyncMisList(ProtobufPacket.GC_MISSION_SYNC_LIST data)
        {
            // Replaces the whole local list with the server snapshot. Up to 18 missions are read
            // from parallel per-mission arrays.
            m_MisList.CleanUp();
            // The loop bound checks only nMisID. The state, quality, flag and time arrays
            // therefore need at least as many entries, and nParam needs eight per mission.
            for (int i = 0; i < 18 && i < data.nMisID.Count; ++i)
            {
                Mission mis = new Mission();
                mis.CleanUp();
                mis.MisID = data.nMisID[i];
                mis.State = (MISSTATE)data.yState[i];
                mis.Quality = (MISQUALITY)data.yQuality[i];
                mis.Flags = (byte)data.yFlag[i];
                mis.AcptTime = (long)data.tAcptTime[i];
                for (int j = 0; j < 8; ++j)
                {
                    // Parameters are stored eight per mission: mission i uses nParam[i*8] through
                    // nParam[i*8+7]. The third mission (i = 2) reads indices 16 to 23.
                    mis.SetParam(j, data.nParam[i * 8 + j]);
                }
                m_MisList.AddMis(mis);
                // This check runs after AddMis because GetMisState reads the list. A story-type
                // mission still in the accepted state is asked to complete at once, using the same
                // param-then-state pair as SetMisCompleted.
                if (GetMisLogicType(mis.MisID) == MISLOGICTYPE.MISLOGICTYPE_STORY
                    && GetMisState(mis.MisID) == MISSTATE.MISSTATE_ACCEPTED)
                {
                    AskSetMisParam(mis.MisID, 0, 1);
                    AskSetMisState(mis.MisID, MISSTATE.MISSTATE_COMPLETED);
                }
            }
            // Exactly 128 done flags are copied, so DoneFlag must hold at least 128 values.
            for (int i = 0; i < 128; ++i)
            {
                m_MisList.SetMisListDone(i, data.DoneFlag[i]);
            }
            // Tracking is rebuilt only after the list and the done flags are both in place, and
            // only if a tracker instance exists.
            if (MissionTrack.Instance())
            {
                MissionTrack.Instance().InitMisTrace();
            }
        }

        /// <summary>
        /// Upserts circle entries from parallel arrays matched by index. An existing scene has its
        /// circle ID and current mission overwritten; a new scene gets a fresh CircleData.
        /// </summary>
        public static void UpdateCircleData(ProtobufPacket.GC_UPDATE_CIRCLEDATA data)
        {
            for (int i = 0; i < data.nSceneID.Count; i++)
            {
                if (m_CircleDataMap.ContainsKey(data.nSceneID[i]))
                {
                    m_CircleDataMap[data.nSceneID[i]].CircleID = data.nCircleID[i];
                    m_CircleDataMap[data.nSceneID[i]].CurMisID = data.nCurMisID[i];
                }
                else
                {
                    CircleData c = new CircleData(data.nCircleID[i], data.nCurMisID[i]);
                    m_CircleDataMap.Add(data.nSceneID[i], c);
                }

                // The show flag is cleared inside the loop, so only the first entry can open the
                // accept UI. Example: with the flag set, scenes [7, 9] and missions [-1, 40],
                // entry 7 shows nothing because its mission is -1 and clears the flag, so entry 9
                // shows nothing either.
                if (IsCircleMisShowAcptUI)
                {
                    if (data.nCurMisID[i] > -1)
                    {
                        ShowMisAcptUI(data.nCurMisID[i]);
                    }
                    IsCircleMisShowAcptUI = false;
                }
            }
            // UI
            if (MisCircleInfo.Instance())
            {
                MisCircleInfo.Instance().NotifyUI();
            }
        }

        /// <summary>
        /// Asks the type's option whether the mission can be accepted. GetCurMainMisID uses this to
        /// pick an unowned main mission.
        /// </summary>
        public static bool CanAceptMis(int nMisID)
        {
            MisOption pOption = GetOption(nMisID);
            if (pOption != null)
            {
                return pOption.CanAceptMis(nMisID);
            }
            return false;
        }

        /// <summary>
        /// Collects the keys of the list's dictionary and skips negative keys.
        /// </summary>
        public static List<int> GetAllMisID()
        {
            List<int> MisIDs = new List<int>();
            foreach (KeyValuePair<int, Mission> misPair in m_MisList.MisDic)
            {
                int MisID = misPair.Key;
                if (MisID < 0)
                    continue;
                MisIDs.Add(MisID);
            }

            return MisIDs;
        }

        /// <summary>
        /// Returns true as soon as any held entry has the given type in the base table, whatever
        /// that entry's state.
        /// </summary>
        public static bool GetIsMisUndoneByMisType(MISTYPE MisType)
        {
            foreach (KeyValuePair<int, Mission> misPair in m_MisList.MisDic)
            {
                if (GetMisType(misPair.Key) == MisType)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A missing base row maps to MISTYPE_NONE rather than an error.
        /// </summary>
        public static MISTYPE GetMisType(int nMisID)
        {
            Tab_MisBase tMis = TableManager.GetMisBaseByID(nMisID, 0);
            if (tMis == null)
            {
                return MISTYPE.MISTYPE_NONE;
            }
            return (MISTYPE)tMis.MisType;
        }

        public static MISLOGICTYPE GetMisLogicType(int nMisID)
        {
            Tab_MisBase pMisBase = TableManager.GetMisBaseByID(nMisID, 0);
            if (pMisBase == null)
            {
                return MISLOGICTYPE.MISLOGICTYPE_NONE;
            }
            return (MISLOGICTYPE)pMisBase.LogicType;
        }

        /// <summary>
        /// The level floor comes from the limit row that the base row's LimitID names. Either row
        /// missing returns 0, which callers cannot tell apart from a real floor of 0.
        /// </summary>
        public static int GetMisLimitLvl(int nMisID)
        {
            Tab_MisBase pMisBase = TableManager.GetMisBaseByID(nMisID, 0);
            if (pMisBase == null)
            {
                return 0;
            }
            Tab_MisLimit pMisLimit = TableManager.GetMisLimitByID(pMisBase.LimitID, 0);
            if (pMisLimit == null)
            {
                return 0;
            }
            return pMisLimit.LowLevel;
        }

        // 获取玩家当前主线任务
        public static int GetCurMainMisID()
        {
            // First pass: the first held mission whose base row has MisType 1 wins, in dictionary
            // enumeration order. The second pass runs only when none is held. The result is -1
            // when both passes fail.
            int nMisID = -1;
            foreach (KeyValuePair<int, Mission> misPair in m_MisList.MisDic)
            {
                int i = misPair.Key;
                if (i < 0)
                    continue;
                Tab_MisBase tMis = TableManager.GetMisBaseByID(i, 0);
                if (tMis == null)
                {
                    continue;
                }
                if (tMis.MisType == 1)
                {
                    nMisID = i;
                    break;
                }
            }

            if (nMisID > -1)
                return nMisID;

            foreach (KeyValuePair<int, List<Tab_MisBase>> kvp in TableManager.GetMisBase())
            {
                // The second pass checks only the first row of each table entry for type 1, needs
                // CanAceptMis to approve, and excludes key 0.
                if (kvp.Value[0].MisType == 1 && CanAceptMis(kvp.Key)
                    && kvp.Key != 0)
                {
                    nMisID = kvp.Key;
                    break;
                }
            }

            return nMisID;
        }

        // 剧情类型
        public static bool PlayMisStory(int nStoryID, int nMisID)
        {
            // Starts the story and registers OnMisStoryOver with the mission ID as its parameter.
            // The return value is whatever the story controller reports.
            return StoryPlayerController.PlayStory(nStoryID, OnMisStoryOver, nMisID);
        }

        /// <summary>
        /// The parameter is unboxed straight to int, so it must be the boxed int passed in
        /// PlayMisStory. When the story ends, the mission is asked to complete with the
        /// param-then-state pair.
        /// </summary>
        private static void OnMisStoryOver(object param)
        {
            int nMisID = (int)param;
            AskSetMisParam(nMisID, 0, 1);
            AskSetMisState(nMisID, MISSTATE.MISSTATE_COMPLETED);
        }

        // 任务过场动画
        public static void PlayMisDeliveryCutscene(int nLogicID)
        {
            // Plays the delivery row's TVID cutscene only when the row exists, TVID is not
            // negative and a scene is active. Otherwise the call does nothing.
            Tab_MisDelivery tMisDelivery = TableManager.GetMisDeliveryByID(nLogicID, 0);
            if (tMisDelivery != null && tMisDelivery.TVID > -1 && GameManager.CurActiveScene != null)
            {
                GameManager.CurActiveScene.CutsceneManager.PlayCutscene(tMisDelivery.TVID, null, null);
            }
        }

        // 返回有击杀任务正在进行的MonsterID，及收集物品使用者的NPCDataID
        public static List<int> GetMisKillMonsterID()
        {
            List<int> MonsterIDs = new List<int>();
            foreach (KeyValuePair<int, Mission> misPair in m_MisList.MisDic)
            {
                int MisID = misPair.Key;
                if (MisID < 0)
                    continue;
                // Only missions in the accepted state contribute IDs.
                if (GetMisState(MisID) != MISSTATE.MISSTATE_ACCEPTED)
                {
                    continue;
                }
                Tab_MisBase pMisBase = TableManager.GetMisBaseByID(MisID, 0);
                if (pMisBase == null)
                {
                    continue;
                }

                // Logic type 2 adds the monster data ID from the kill table, found through the
                // base row's LogicID. Type 6 adds the loot row's NPC data ID. Duplicates are kept,
                // so two missions on the same monster add it twice.
                if (pMisBase.LogicType == 2)
                {
                    Tab_MisKillMonster pMonster = TableManager.GetMisKillMonsterByID(pMisBase.LogicID, 0);
                    if (pMonster != null)
                    {
                        MonsterIDs.Add(pMonster.MonsterDataID);
                    }
                }
                else if (pMisBase.LogicType == 6)
                {
                    // 直接获得MisID对应的NPC来源DataID
                    Tab_MisLootItem pLootItem = TableManager.GetMisLootItemByID(MisID, 0);
                    if (pLootItem == null)
                    {
                        continue;
                    }
                    MonsterIDs.Add(pLootItem.NpcDateID);
                }
            }
            return MonsterIDs;
        }

        /// <summary>
        /// Mission 13 entering the accepted state gets its own first-time guide and returns early,
        /// so the generic guide does not run then. When 13 is later completed, IsPlayMisNewGuide
        /// matches it through CompleteMisIDList and the generic guide starts instead.
        /// </summary>
        private static void MisNewGuide(int nMisID)
        {
            if (nMisID == 13 && GetMisState(nMisID) == Games.GlobeDefine.MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_MISITEM_FIRST, 1);
                return;
            }

            if (IsPlayMisNewGuide(nMisID))
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_MISITEM, 1);
            }
        }

        /// <summary>
        /// Returns true when the mission is in the accepted list and accepted, or in the completed
        /// list and completed. A mission in both lists qualifies at either stage.
        /// </summary>
        public static bool IsPlayMisNewGuide(int nMisID)
        {
            bool bPlay = false;
            MISSTATE state = GetMisState(nMisID);
            if (AcceptedMisIDList.Contains(nMisID) && state == MISSTATE.MISSTATE_ACCEPTED)
            {
                bPlay = true;
            }
            if (CompleteMisIDList.Contains(nMisID) && state == MISSTATE.MISSTATE_COMPLETED)
            {
                bPlay = true;
            }
            return bPlay;
        }
        // 任务寻路
        public static void MisItemClickOpt(int nMisID)
        {
            // Negative IDs are ignored before any UI work.
            if (nMisID <= -1)
                return;

            // The tracker's selection is updated even when a handler below then claims the click.
            if ((bool)MissionTrack.Instance())
            {
                MissionTrack.Instance().UpdateChooseState(nMisID);
            }

            // If a special handler has already opened a UI, started a guide or requested
            // completion, the click ends here and no path is built.
            if (IsMisOpenUI(nMisID))
            {
                return;
            }

            PathSearch(nMisID);
        }

        /// <summary>
        /// Tries each handler in a fixed order and stops at the first that returns true. Each
        /// handler both tests the mission and performs its action, so the order decides which
        /// action runs when an ID matches more than one. Reordering the chain changes behaviour.
        /// The returned flag only reports that an action has already happened.
        /// </summary>
        private static bool IsMisOpenUI(int nMisID)
        {
            bool bOpenUI = false;
            if (IsMisMagicTogether(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFlyHigher(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisPerfusion(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisChoose(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisQA(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisCatchFellowItem(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisCallFellow(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFellowStar(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFellowTrain(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisSkillAddPoint(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisCopySceneActivity(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisShenWuTianJiTa(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisTalismanJuQi(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisJoinGuild(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisRefine(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisSkillAddPoint_2(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisSkillAddPoint_3(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisSkillAddPoint_4(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisJiShangXinTou(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisBenLaiMianMu(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFellowAddPoint(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisLevelUp25(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisLevelUp30(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisZhuangZhongHeShang(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisBaoShiXiangQian(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisTianGongZhiZuo(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisCircleMisNewGuide(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFaBaoGuanMo(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFaBaoXueLian(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisCheYeBuMian(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisGuildMisGuide(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisTianDiBaoKu(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisYaoShouTuXi(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisXiuZhenXianMoLu(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisYaoPin(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisStallMisItem(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisTianShuGuide(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFellowKiss(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisZhenLingShengJie(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisZhenLingLianLing(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisXiuzhen(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisShiPinRefine(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisShiPinPerfusion(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFaBaoZhuZhen(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFamilyGuide(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisPeiYuan(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisMoShen(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisMoShen_FeiSheng(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisBigWorldPVP(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisDiaoZhuo(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisChuanCheng(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisXingHun(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFestivalGuide(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisBigWorldGo(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisShuangZhen(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisEquipOpenSlot(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFaBaoJingJin(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisFellowSamsara(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisPetIllusion(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisPetInherit(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisYuanYingYinDao(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisTianJingFightYinDao(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisLiveShowGuide(nMisID))
            {
                bOpenUI = true;
            }
            else if (IsMisGemSlot(nMisID))
            {
                bOpenUI = true;
            }

            return bOpenUI;
        }

        /// <summary>
        /// Picks a destination from the dictionary row according to the mission's state, and checks
        /// that the target scene is usable. It then stops auto combat and collecting, builds an
        /// auto-search path and attaches the arrival event. A missing dictionary row ends the
        /// method silently.
        /// </summary>
        private static void PathSearch(int nMisID)
        {
            Tab_MisDictionary misDict = TableManager.GetMisDictionaryByID(nMisID, 0);
            if (misDict == null)
            {
                return;
            }
            int nSceneID = -1;
            // tarPos.y carries the world Z coordinate, matching the Z columns read below and the
            // PosZ of AutoSearchPoint.
            Vector2 tarPos = new Vector2();
            // -1 means no fly height. Any value above -1 makes the search point a flying one.
            float tarFlyHeight = -1;
            int nNpcDataID = -1;                        // 用来获取路径显示时目标NPC的名字            
            MISSTATE state = GetMisState(nMisID);
            switch (state)
            {
                // Not yet accepted, or failed: go to the accept NPC. Guild missions swap in the
                // guild's scene. If the scene is still negative, the accept dialog opens directly
                // instead of walking.
                case MISSTATE.MISSTATE_NONE:
                case MISSTATE.MISSTATE_FAILED:
                    nSceneID = misDict.AceptNpcSceneID;
                    tarPos.x = misDict.AceptNpcPosX;
                    tarPos.y = misDict.AceptNpcPosZ;
                    tarFlyHeight = misDict.AceptNpcFlyHeight;
                    nNpcDataID = misDict.AceptNpcDataID;
                    RefixMisTarSceneID(nMisID, ref nSceneID);
                    if (nSceneID <= -1)
                    {
                        ShowMisAcptUI(nMisID);
                        return;
                    }
                    break;
                case MISSTATE.MISSTATE_ACCEPTED:
                    // Multi-target missions take the first unreached target and leave nNpcDataID
                    // at -1, so the path gets no target name. Otherwise the target NPC columns are
                    // used.
                    if (IsMultiTarMis(nMisID, ref nSceneID, ref tarPos, ref tarFlyHeight))
                    {
                        break;
                    }
                    nSceneID = misDict.TarNpcSceneID;
                    tarPos.x = misDict.TarNpcPosX;
                    tarPos.y = misDict.TarNpcPosZ;
                    tarFlyHeight = misDict.TarNpcFlyHeight;
                    nNpcDataID = misDict.TarNpcDataID;
                    break;
                case MISSTATE.MISSTATE_COMPLETED:
                    // Completed: head to the commit NPC, with the same guild-scene fix. With no
                    // scene, the commit dialog is shown instead.
                    nSceneID = misDict.ComitNpcSceneID;
                    tarPos.x = misDict.ComitNpcPosX;
                    tarPos.y = misDict.ComitNpcPosZ;
                    tarFlyHeight = misDict.ComitNpcFlyHeight;
                    nNpcDataID = misDict.ComitNpcDataID;
                    RefixMisTarSceneID(nMisID, ref nSceneID);
                    if (nSceneID <= -1)
                    {
                        ShowMisCommitUI(nMisID);
                        return;
                    }
                    break;
                default: break;
            }
            // States outside the switch, and accepted missions whose target scene is negative,
            // stop here.
            if (nSceneID <= -1)
            {
                return;
            }

            // A rejected scene may already have shown a centre notice before this returns.
            if (!IsSceneValidClick(nSceneID))
                return;

            // Auto combat and gathering are interrupted before a new path replaces the current
            // movement.
            if ((bool)ObjManager.MainPlayer)
            {
                ObjManager.MainPlayer.BreakAutoCombatState(true);
                ObjManager.MainPlayer.BreakCollect();
            }

            bool bHaveFlyHeight = tarFlyHeight > -1f ? true : false;
            AutoSearchPoint tarSearchPoint = new AutoSearchPoint(nSceneID, tarPos.x, tarPos.y, bHaveFlyHeight, tarFlyHeight);
            // Rebuilding is skipped when the player is already moving toward the same point, so
            // repeated clicks do not restart the route.
            if (IsTheSamePoint(tarSearchPoint))
                return;

            GameManager.AutoSearch.BuildPath(tarSearchPoint);
            // When the NPC row exists and a path was built, the NPC's name becomes the path's
            // target name.
            Tab_NpcAttr npcAttr = TableManager.GetNpcAttrByID(nNpcDataID, 0);
            if (npcAttr != null && GameManager.AutoSearch.Path != null)
            {
                GameManager.AutoSearch.Path.AutoSearchTargetName = npcAttr.Name;
            }

            // OnMoveOverMisEvent writes to GameManager.AutoSearch.Path, so it runs after BuildPath
            // to reach the path just built.
            OnMoveOverMisEvent(nMisID);
        }

        /// <summary>
        /// Rejects targets that have no scene class row. In the big world the target must be
        /// loadable there, and the running scene must not be 701, 702, 704 or 705. Outside the big
        /// world the target must be loadable in the original world. Every rejection except the
        /// missing row shows a notice.
        /// </summary>
        public static bool IsSceneValidClick(int nTarSceneID)
        {
            Tab_SceneClass tarSceneClass = TableManager.GetSceneClassByID(nTarSceneID, 0);
            if (tarSceneClass == null)
                return false;

            if (GameManager.IsInBigWorld)
            {
                if (tarSceneClass.IsBigWorldLoad == 0)
                {
                    Utils.CentreNotice("#{6795}", false);
                    return false;
                }
                else if (GameManager.RunningScene == 701
                    || GameManager.RunningScene == 702
                    || GameManager.RunningScene == 704
                    || GameManager.RunningScene == 705)
                {
                    Utils.CentreNotice("#{7937}", false);
                    return false;
                }
            }
            else
            {
                if (tarSceneClass.IsOriginalWorldLoad == 0)
                {
                    Utils.CentreNotice("#{7744}", false);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Guild missions are redirected to the guild's own scene when the player has a guild. All
        /// other cases leave nSceneID unchanged, including -1.
        /// </summary>
        public static void RefixMisTarSceneID(int nMisID, ref int nSceneID)
        {
            // 公会任务，修正SceneID
            if (GetMisType(nMisID) == MISTYPE.MISTYPE_GUILD
                    && GameManager.PlayerDataPool.IsHaveGuild())
            {
                nSceneID = GameManager.PlayerDataPool.GuildInfo.GuildSceneID;
            }
        }

        /// <summary>
        /// The target counts as already under way when the player is moving and the cached end
        /// point is in the same scene, under 2 units away on X/Z. Example: cached (10, 10) and
        /// target (11, 11) are about 1.41 apart, so the click is ignored. (10, 10) and (12, 10) are
        /// exactly 2 apart, so a new path is built. A null search, player or target gives false.
        /// </summary>
        public static bool IsTheSamePoint(AutoSearchPoint tarPoint)
        {
            if (GameManager.AutoSearch == null || ObjManager.MainPlayer == null || tarPoint == null)
                return false;

            AutoSearchPoint nowEndPoint = GameManager.AutoSearch.m_EndPointCache;
            if (ObjManager.MainPlayer.IsMoving
                && nowEndPoint != null
                && nowEndPoint.SceneID == tarPoint.SceneID
                && 2f > Vector2.Distance(new Vector2(nowEndPoint.PosX, nowEndPoint.PosZ), new Vector2(tarPoint.PosX, tarPoint.PosZ)))
                return true;

            return false;
        }

        /// <summary>
        /// Prepares the event fired when the path finishes, chosen first by mission state and then
        /// by a priority chain of special cases. If nothing matches, the reset event is still
        /// attached. Without a current path the event is dropped.
        /// </summary>
        private static void OnMoveOverMisEvent(int nMisID)
        {
            GameEvent pEvent = new GameEvent();
            pEvent.Reset();

            // In the accepted branch the first match wins, in this order: missions 357 and 1015
            // while the player is not interacting; pick-item logic; mission 43 before its param 1
            // is set; the catch-fellow IDs before their param 1 is set; missions with a usable
            // item; then kill or loot missions, depending on the auto option.
            if (GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (nMisID == 357 && ObjManager.MainPlayer && !ObjManager.MainPlayer.IsInteracting())
                {
                    pEvent.EventID = EVENT_DEFINE.EVENT_MIS_JIUZUIHONGYAN;
                    pEvent.AddIntParam(GetMisParam(nMisID, 2));
                }
                else if (nMisID == 1015 && ObjManager.MainPlayer && !ObjManager.MainPlayer.IsInteracting())
                {
                    pEvent.EventID = EVENT_DEFINE.EVENT_MIS_RENGDAOSHUILI;
                    pEvent.AddIntParam(GetMisParam(nMisID, 2));
                }
                else if (GetMisLogicType(nMisID) == MISLOGICTYPE.MISLOGICTYPE_PICKITEM)
                {
                    Tab_MisBase tMisBase = TableManager.GetMisBaseByID(nMisID, 0);
                    if (tMisBase != null)
                    {
                        // The pick-item row is found through the base row's LogicID, and the event
                        // carries that row's target scene and index. A missing row leaves the
                        // event without an ID.
                        Tab_MisPickItem tMisPickItem = TableManager.GetMisPickItemByID(tMisBase.LogicID, 0);
                        if (tMisPickItem != null)
                        {
                            pEvent.EventID = EVENT_DEFINE.EVENT_MIS_PICKITEM;
                            pEvent.AddIntParam(tMisPickItem.TarSceneID);
                            pEvent.AddIntParam(tMisPickItem.TarIndex);
                        }
                    }
                }
                else if (nMisID == 43 && GetMisParam(43, 1) == 0)
                {
                    pEvent.EventID = EVENT_DEFINE.EVENT_MIS_FUZHOUNEWGUIDE;
                }
                else if ((nMisID == MisCatchFellowId_QingYun && GetMisParam(MisCatchFellowId_QingYun, 1) == 0)
                    || (nMisID == MisCatchFellowId_HeHuan && GetMisParam(MisCatchFellowId_HeHuan, 1) == 0)
                    || (nMisID == MisCatchFellowId_TianYin && GetMisParam(MisCatchFellowId_TianYin, 1) == 0)
                    || (nMisID == MisCatchFellowId_GuiWang && GetMisParam(MisCatchFellowId_GuiWang, 1) == 0)
                    || (nMisID != -1 && nMisID == MisCatchFellowId_FenXiang && GetMisParam(MisCatchFellowId_FenXiang, 1) == 0))
                {
                    // Each catch-fellow ID from Init matches only while its param 1 is still 0.
                    // The matching ID becomes the event's parameter.
                    pEvent.EventID = EVENT_DEFINE.EVENT_MIS_CATCHFELLOWGUIDE;
                    pEvent.AddIntParam(nMisID);
                }
                else if (IsNeedAutoUseMisItem(nMisID))
                {
                    // The auto-use event fires 1.5 seconds after arrival rather than at once.
                    pEvent.EventID = EVENT_DEFINE.EVENT_MIS_AUTOUSEMISITEM;
                    pEvent.IsDelay = true;
                    pEvent.DelayTime = 1.5f;
                    pEvent.AddIntParam(nMisID);
                }
                else if (GetMisLogicType(nMisID) == MISLOGICTYPE.MISLOGICTYPE_KILLMONSTER
                    || GetMisLogicType(nMisID) == MISLOGICTYPE.MISLOGICTYPE_LOOTITEM)
                {
                    // Option value 1 asks for auto fight on any kill or loot mission. Value 2
                    // triggers the alternative event only for mission 359. Other values attach no
                    // event ID.
                    if (AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers == 1)
                    {
                        pEvent.EventID = EVENT_DEFINE.EVENT_MIS_AUTOFIGHT;
                        pEvent.AddIntParam(nMisID);
                    }
                    else if (nMisID == 359 && AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers == 2)
                    {
                        pEvent.EventID = EVENT_DEFINE.EVENT_MIS_NEWOPTIONTYPE;
                        pEvent.AddIntParam(nMisID);
                    }
                }
            }
            else if (GetMisState(nMisID) == MISSTATE.MISSTATE_COMPLETED)
            {
                // Completed missions get a system commit event. Missions that are absent,
                // unaccepted or failed get a system accept event.
                pEvent.EventID = EVENT_DEFINE.EVENT_MIS_SYSTEMCOMMIT;
                pEvent.AddIntParam(nMisID);
            }
            else if (!IsHaveMis(nMisID) || GetMisState(nMisID) == MISSTATE.MISSTATE_NONE
                || GetMisState(nMisID) == MISSTATE.MISSTATE_FAILED)
            {
                pEvent.EventID = EVENT_DEFINE.EVENT_MIS_SYSTEMACCEPT;
                pEvent.AddIntParam(nMisID);
            }

            if (null != GameManager.AutoSearch && GameManager.AutoSearch.Path != null)
            {
                GameManager.AutoSearch.Path.FinishCallBackEvent = pEvent;
            }
        }

        /// <summary>
        /// Applies only to held missions that have a MultTarPos entry. Target i counts as reached
        /// when mission parameter i+1 equals 1, and the first unreached target fills the ref
        /// outputs. Example: with three targets, params 1 and 2 at 1 and param 3 at 0, the third
        /// target is picked. If every target is reached it returns false, and the caller falls back
        /// to the dictionary's target NPC.
        /// </summary>
        private static bool IsMultiTarMis(int nMisID, ref int nSceneID, ref Vector2 tarPos, ref float tarFlyHeight)
        {
            if (MisConstVal.MultTarPos.ContainsKey(nMisID) && IsHaveMis(nMisID))
            {
                List<MisConstVal.ScenePos> TarList = MisConstVal.MultTarPos[nMisID];
                for (int i = 0; i < TarList.Count; ++i)
                {
                    if (GetMisParam(nMisID, i + 1) == 1)
                    {
                        continue;
                    }
                    MisConstVal.ScenePos pos = TarList[i];
                    tarPos = pos.m_vPos;
                    nSceneID = pos.m_nSceneID;
                    tarFlyHeight = pos.m_fFlyHeight;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the mission dialog with the accept NPC's data ID as its parameter, or -1 when the
        /// row lists none. Without a dictionary row nothing opens.
        /// </summary>
        public static void ShowMisAcptUI(int nMisID)
        {
            int nParam = -1;
            Tab_MisDictionary pMisDic = TableManager.GetMisDictionaryByID(nMisID, 0);
            if (pMisDic == null)
            {
                return;
            }

            if (pMisDic.AceptNpcDataID > -1)
            {
                nParam = pMisDic.AceptNpcDataID;
            }
            DialogController.ShowMissionUI(nMisID, nParam);
        }

        /// <summary>
        /// Opens the dialog only when the row has no commit NPC (ComitNpcDataID of -1 or lower),
        /// and then always with parameter -1. When a commit NPC exists, it returns without showing
        /// anything.
        /// </summary>
        public static void ShowMisCommitUI(int nMisID)
        {
            int nParam = -1;
            Tab_MisDictionary pMisDic = TableManager.GetMisDictionaryByID(nMisID, 0);
            if (pMisDic == null)
            {
                return;
            }
            if (pMisDic.ComitNpcDataID > -1)
            {
                return;
            }
            DialogController.ShowMissionUI(nMisID, nParam);
        }

        /// <summary>
        /// Looks up the follow-up in the finished mission's base row: index 0 first, then index
        /// profession+1 when index 0 gives none. Example: profession 2 reads index 3. Nothing opens
        /// without a main player, a base row or a non-negative next ID.
        /// </summary>
        private static void ShowNextMisAcptUI(int nCurMisID)
        {
            if (ObjManager.MainPlayer == null)
            {
                return;
            }
            Tab_MisBase pBase = TableManager.GetMisBaseByID(nCurMisID, 0);
            if (pBase == null)
            {
                return;
            }
            int nNextIndex = 0;
            int nNextMisID = pBase.GetNextMisIDbyIndex(nNextIndex);
            if (nNextMisID <= -1)
            {
                int nProID = ObjManager.MainPlayer.Profession;
                nNextMisID = pBase.GetNextMisIDbyIndex(nProID + 1);
            }
            if (nNextMisID <= -1)
            {
                return;
            }
            MissionManager.ShowMisAcptUI(nNextMisID);
        }

        /// <summary>
        /// Runs from SetMisState. When the dictionary flags auto search and the mission is now
        /// completed, it acts like a click, so the special handlers or the walk to the commit NPC
        /// start without player input.
        /// </summary>
        private static void AutoPathSearch(int nMisID)
        {
            Tab_MisDictionary pDict = TableManager.GetMisDictionaryByID(nMisID, 0);
            if (pDict != null && pDict.IsAutoSearch == 1 && MissionManager.GetMisState(nMisID) == Games.GlobeDefine.MISSTATE.MISSTATE_COMPLETED)
            {
                MisItemClickOpt(nMisID);
            }
        }

        /// <summary>
        /// Returns true when the dictionary row names a usable item, meaning an ID above -1.
        /// </summary>
        private static bool IsNeedAutoUseMisItem(int nMisID)
        {
            Tab_MisDictionary pms = TableManager.GetMisDictionaryByID(nMisID, 0);
            if (pms == null)
            {
                return false;
            }
            if (pms.UsableItemID > -1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Skips completed missions, finds the item in the backpack by data ID and uses one of it.
        /// ulong.MaxValue is treated as not found and shows a notice instead.
        /// </summary>
        public static void AutoUseMisItem(int nMisID)
        {
            if (ObjManager.MainPlayer == null)
            {
                return;
            }
            if (GetMisState(nMisID) == MISSTATE.MISSTATE_COMPLETED)
            {
                return;
            }
            Tab_MisDictionary pms = TableManager.GetMisDictionaryByID(nMisID, 0);
            if (pms == null)
            {
                return;
            }
            if (pms.UsableItemID > -1)
            {
                ulong itemGuid = GameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(pms.UsableItemID);
                if (itemGuid == ulong.MaxValue)
                {
                    Utils.CentreNotice("#{1539}", false);
                    return;
                }
                ObjManager.MainPlayer.PlayerUserItem(itemGuid, ItemPack.Type.TYPE_BACKPACK, 1);
            }
        }

        /// <summary>
        /// Runs all nine fly-idle checks in turn. Each has its own gates and returns early when
        /// they fail. Two checks share scene 68, so both may prompt in one call.
        /// </summary>
        public static void MisFlyIdle()
        {
            MisFlyIdle_DengGaoWangYuan();
            MisFlyIdle_BanXuXiangSi();
            MisFlyIdle_BaiYiShaoXia();
            MisFlyIdle_CaiMiXinQiao();
            MisFlyIdle_YiShiDeXin();
            MisFlyIdle_WeiZhiLaiXin();
            MisFlyIdle_WeiFengLinLin();
            MisFlyIdle_PanLongFeng();
            MisFlyIdle_FengHuangLin();
        }

        /// <summary>
        /// Needs scene 5, fly height between 5 and 10 inclusive, and the player within 3 units of
        /// (60, 90) on X/Z. Each qualifying call increments the player's FlyIdleCount. The third
        /// call resets the count to 0 and opens the prompt, whose OK accepts mission 2024.
        /// </summary>
        private static void MisFlyIdle_DengGaoWangYuan()
        {
            if (GameManager.RunningScene != 5)
                return;
            if (ObjManager.MainPlayer == null)
                return;

            // FlyIdleCount is a single field on the player, shared with the other counting checks,
            // so increments made in one scene carry over to another scene's threshold.
            if (ObjManager.MainPlayer.FlyIdleCount >= 3)
                return;


            float flyHeight = ObjManager.MainPlayer.FlyHeight;
            if (flyHeight < 5.0f || flyHeight > 10.0f)
                return;

            Vector2 playerPos = new Vector2(ObjManager.MainPlayer.Position.x, ObjManager.MainPlayer.Position.z);
            Vector2 tarPos = new Vector2(60f, 90f);
            if (Vector2.Distance(playerPos, tarPos) > 3.0f)
                return;

            ++ObjManager.MainPlayer.FlyIdleCount;

            if (ObjManager.MainPlayer.FlyIdleCount >= 3)
            {
                ObjManager.MainPlayer.FlyIdleCount = 0;
                MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(4376), StrDictionary.GetDicByID(4377));
                MessageBoxController.OpenOKCancelBox(4375, 2, AceptDengGaoWangYuan);
            }
        }

        // 任务：登高望远
        private static void AceptDengGaoWangYuan()
        {
            MisAccept(2024);
        }

        // 伴须相思
        private static void MisFlyIdle_BanXuXiangSi()
        {
            if (GameManager.RunningScene != 11)
                return;
            if (ObjManager.MainPlayer == null)
                return;

            // Requires mount 13. The threshold is 1, so the first qualifying call in scene 11 near
            // (72, 10) increments and resets the counter and opens the prompt at once. A counter
            // left at 1 or more by another check blocks this check until it is reset.
            if (ObjManager.MainPlayer.MountID != 13)
                return;
            if (ObjManager.MainPlayer.FlyIdleCount >= 1)
                return;

            float flyHeight = ObjManager.MainPlayer.FlyHeight;
            if (flyHeight < 5.0f || flyHeight > 10.0f)
                return;

            Vector2 playerPos = new Vector2(ObjManager.MainPlayer.Position.x, ObjManager.MainPlayer.Position.z);
            Vector2 tarPos = new Vector2(72f, 10f);
            if (Vector2.Distance(playerPos, tarPos) > 3.0f)
                return;

            ++ObjManager.MainPlayer.FlyIdleCount;
            if (ObjManager.MainPlayer.FlyIdleCount >= 1)
            {
                ObjManager.MainPlayer.FlyIdleCount = 0;
                MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(5451)), StrDictionary.GetDicByID(5452));
                MessageBoxController.OpenOKCancelBox(5454, 2, AceptBanXuXiangSi);
            }
        }

        private static void AceptBanXuXiangSi()
        {
            MisAccept(2197);
        }

        /// <summary>
        /// Records each distinct mount the player uses in scene 6 in a list on the player. The
        /// third distinct mount opens the prompt and clears the list. Example: mounts 3, 7, 3, 9
        /// add 3 and 7, skip the repeated 3, and add 9, which opens the prompt.
        /// </summary>
        private static void MisFlyIdle_BaiYiShaoXia()
        {
            if (GameManager.RunningScene != 6)
                return;
            if (ObjManager.MainPlayer == null)
                return;

            List<int> MountIDList = ObjManager.MainPlayer.MisFlyIdelMountID;
            if (MountIDList.Count >= 3)
                return;
            if (MountIDList.Contains(ObjManager.MainPlayer.MountID))
                return;

            MountIDList.Add(ObjManager.MainPlayer.MountID);

            if (MountIDList.Count >= 3)
            {
                MountIDList.Clear();
                MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(5451)), StrDictionary.GetDicByID(5452));
                MessageBoxController.OpenOKCancelBox(5455, 2, AceptBaiYiShaoXia);
            }
        }

        private static void AceptBaiYiShaoXia()
        {
            MisAccept(2199);
        }

        /// <summary>
        /// No counter or position check applies. In scene 4, on mount 12, with at least two bound
        /// children, every call opens the prompt for mission 2201.
        /// </summary>
        private static void MisFlyIdle_CaiMiXinQiao()
        {
            if (GameManager.RunningScene != 4)
                return;
            if (ObjManager.MainPlayer == null)
                return;

            if (ObjManager.MainPlayer.MountID != 12)
                return;

            if (ObjManager.MainPlayer.BindChildren.Count < 2)
            {
                return;
            }

            MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(5451)), StrDictionary.GetDicByID(5452));
            MessageBoxController.OpenOKCancelBox(5456, 2, AceptCaiMiXinQiao);

        }

        private static void AceptCaiMiXinQiao()
        {
            MisAccept(2201);
        }

        // 伊始的心
        private static void MisFlyIdle_YiShiDeXin()
        {
            if (GameManager.RunningScene != 68)
                return;
            // Needs level 112, mount 21, the fly-height band and the point (63, 79). Like the
            // mount-12 check, it prompts on every qualifying call.
            if (ObjManager.MainPlayer == null || ObjManager.MainPlayer.Level < 112)
                return;

            if (ObjManager.MainPlayer.MountID != 21)
                return;

            float flyHeight = ObjManager.MainPlayer.FlyHeight;
            if (flyHeight < 5.0f || flyHeight > 10.0f)
                return;

            Vector2 playerPos = new Vector2(ObjManager.MainPlayer.Position.x, ObjManager.MainPlayer.Position.z);
            Vector2 tarPos = new Vector2(63f, 79f);
            if (Vector2.Distance(playerPos, tarPos) > 3.0f)
                return;

            MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(5451)), StrDictionary.GetDicByID(5452));
            MessageBoxController.OpenOKCancelBox(6281, 2, AceptYiShiDeXin);
        }

        private static void AceptYiShiDeXin()
        {
            MisAccept(2433);
        }

        // 唯子来心
        private static void MisFlyIdle_WeiZhiLaiXin()
        {
            if (GameManager.RunningScene != 68)
                return;
            // Needs level 90 or above, on any mount, near (63, 30). The shared counter is
            // incremented with no upper-bound guard, and the third qualifying call resets it and
            // prompts for mission 2434.
            if (ObjManager.MainPlayer == null || ObjManager.MainPlayer.Level < 90)
                return;

            float flyHeight = ObjManager.MainPlayer.FlyHeight;
            if (flyHeight < 5.0f || flyHeight > 10.0f)
                return;

            Vector2 playerPos = new Vector2(ObjManager.MainPlayer.Position.x, ObjManager.MainPlayer.Position.z);
            Vector2 tarPos = new Vector2(63f, 30f);
            if (Vector2.Distance(playerPos, tarPos) > 3.0f)
                return;

            ++ObjManager.MainPlayer.FlyIdleCount;
            if (ObjManager.MainPlayer.FlyIdleCount >= 3)
            {
                ObjManager.MainPlayer.FlyIdleCount = 0;
                MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(5451)), StrDictionary.GetDicByID(5452));
                MessageBoxController.OpenOKCancelBox(6282, 2, AceptWeiZhiLaiXin);
            }
        }

        private static void AceptWeiZhiLaiXin()
        {
            MisAccept(2434);
        }

        // 微风临临
        private static void MisFlyIdle_WeiFengLinLin()
        {
            if (GameManager.RunningScene != 42)
                return;
            if (ObjManager.MainPlayer == null)
                return;

            // Needs mount 40 in scene 42 at fly height 5 to 10, with no position check.
            if (ObjManager.MainPlayer.MountID != 40)
                return;

            float flyHeight = ObjManager.MainPlayer.FlyHeight;
            if (flyHeight < 5.0f || flyHeight > 10.0f)
                return;

            // 任务时间 15:00-15:30
            DateTime time = Utils.GetServerDateTime();
            // Server time is packed as hour*100+minute, so 15:07 becomes 1507. Both ends are
            // inclusive: 15:30 (1530) passes and 15:31 (1531) does not.
            int nServerTime = time.Hour * 100 + time.Minute;
            if (nServerTime < 1500 || nServerTime > 1530)
                return;

            MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(6717)), StrDictionary.GetDicByID(6718));
            MessageBoxController.OpenOKCancelBox(6716, 2, AceptWeiFengLinLin);
        }

        private static void AceptWeiFengLinLin()
        {
            MisAccept(2532);
        }

        // 盘龙凤
        private static void MisFlyIdle_PanLongFeng()
        {
            if (GameManager.RunningScene != 91)
                return;
            if (ObjManager.MainPlayer == null)
                return;

            // Needs scene 91, mount 34 and the point (78, 71). It prompts on every qualifying
            // call.
            if (ObjManager.MainPlayer.MountID != 34)
                return;

            float flyHeight = ObjManager.MainPlayer.FlyHeight;
            if (flyHeight < 5.0f || flyHeight > 10.0f)
                return;

            Vector2 playerPos = new Vector2(ObjManager.MainPlayer.Position.x, ObjManager.MainPlayer.Position.z);
            Vector2 tarPos = new Vector2(78f, 71f);
            if (Vector2.Distance(playerPos, tarPos) > 3.0f)
                return;

            MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(4376)), StrDictionary.GetDicByID(4377));
            MessageBoxController.OpenOKCancelBox(7481, 2, AceptPanLongFeng);
        }

        private static void AceptPanLongFeng()
        {
            MisAccept(2622);
        }

        // 飞凰临
        private static void MisFlyIdle_FengHuangLin()
        {
            if (GameManager.RunningScene != 220)
                return;
            // Level 10 or above in scene 220, on mount 9, near (86, 78), prompts for mission 3532.
            if (ObjManager.MainPlayer == null || ObjManager.MainPlayer.Level < 10)
                return;

            if (ObjManager.MainPlayer.MountID != 9)
                return;

            float flyHeight = ObjManager.MainPlayer.FlyHeight;
            if (flyHeight < 5.0f || flyHeight > 10.0f)
                return;

            Vector2 playerPos = new Vector2(ObjManager.MainPlayer.Position.x, ObjManager.MainPlayer.Position.z);
            Vector2 tarPos = new Vector2(86f, 78f);
            if (Vector2.Distance(playerPos, tarPos) > 3.0f)
                return;

            MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(4376)), StrDictionary.GetDicByID(4377));
            MessageBoxController.OpenOKCancelBox(8424, 2, AcceptFengHuangLin);
        }

        private static void AcceptFengHuangLin()
        {
            MisAccept(3532);
        }

        // 法宝飞天快捷开启
        public static void MisFlyIdle_FaBaoFly()
        {
            // Opens the prompt with no condition. OK accepts mission 2548.
            MessageBoxController.SetCustomButtonText(StrDictionary.GetClientString_WithNameSex(StrDictionary.GetDicByID(6728)), StrDictionary.GetDicByID(6729));
            MessageBoxController.OpenOKCancelBox(6727, 2, AceptFaBaoFly);
        }

        private static void AceptFaBaoFly()
        {
            MisAccept(2548);
        }

        /// <summary>
        /// Accepts mission 2634 directly, with no checks of its own. The entry point below does the
        /// same for 2619.
        /// </summary>
        public static void AceptMisRefineFail()
        {
            MisAccept(2634);
        }

        public static void AceptMisCollectFlyFellow()
        {
            MisAccept(2619);
        }

        // 救助申请
        public static void MisAidAskHelp(int nMisID)
        {
            // Publishing needs the base row's IsCanAskHelp to be 1 and a dictionary row to exist.
            // The dictionary name is passed through string.Format, so any {0} placeholder in it is
            // filled before sending.
            Tab_MisBase tMis = TableManager.GetMisBaseByID(nMisID, 0);
            if (tMis == null || tMis.IsCanAskHelp != 1)
                return;

            Tab_MisDictionary tmd = TableManager.GetMisDictionaryByID(nMisID, 0);
            if (tmd == null)
                return;

            CG_AID_PUBLISH_PAK packet = new CG_AID_PUBLISH_PAK();
            packet.data.misID = nMisID;
            packet.data.misName = string.Format(tmd.Name, string.Empty);
            packet.SendPacket();
        }

        // 活动任务
        public static bool IsInActivityMisTime()
        {
            // The current time is packed as two-digit year, month, day and hour (YYMMDDHH). The
            // configured start and end are read as YYMMDD and get hour 4 appended. The window
            // therefore opens at 04:00 on the start day and closes at 04:00 on the end day; the
            // start is inclusive and the end exclusive.
            DateTime timeNow = Utils.GetServerDateTime();
            int nTimeNowYearMonthDayHour = (timeNow.Year % 100) * 1000000 + timeNow.Month * 10000 + timeNow.Day * 100 + timeNow.Hour;
            int nStartYearMonthDayHour = GlobeVar._GameConfig.m_nActivityMisStartTime * 100 + 4;
            int nEndYearMonthDayHour = GlobeVar._GameConfig.m_nActivityMisEndTime * 100 + 4;
            if (nTimeNowYearMonthDayHour < nStartYearMonthDayHour
                || nTimeNowYearMonthDayHour >= nEndYearMonthDayHour)
            {
                return false;
            }

            // A missing main player, or a level below the configured minimum, also counts as
            // outside the window.
            if (ObjManager.MainPlayer == null || ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_nActivityMisLowLevel)
            {
                return false;
            }

            return true;
        }

        // 活动任务CircleID
        public static int GetActivityCircleID()
        {
            // The circle sits above the last four decimal digits and the mission in them. Example:
            // 120345 gives circle 12 and mission 345.
            return PlayerCommonData.GetCommonData(COMMONDATA.CD_ACTIVITYMIS_DATA) / 10000;
        }

        // 活动任务MisID
        public static int GetActivityMisID()
        {
            return PlayerCommonData.GetCommonData(COMMONDATA.CD_ACTIVITYMIS_DATA) % 10000;
        }

        /// <summary>
        /// Like most handlers that follow, it claims the click only for its fixed ID in the
        /// accepted state, then starts its guide.
        /// </summary>
        private static bool IsMisMagicTogether(int nMisID)
        {
            if (nMisID == 11 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_MAGICTOGETHER, 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tab callback that sets the magic weapon start tab only when the UI opened successfully.
        /// </summary>
        private static void OnMagicTogetherTab(bool bSuccess, System.Object param)
        {
            if (!bSuccess)
            {
                return;
            }
            MagicWeaponController.StartTabName = "tabMakeTogether";
        }

        /// <summary>
        /// For mission 325 in the accepted state it claims the click in every case. A transformed
        /// player only gets a notice. With a talisman equipped, the fly guide starts at step 2 when
        /// mounted or step 1 otherwise. Without one, a different notice is shown.
        /// </summary>
        private static bool IsMisFlyHigher(int nMisID)
        {
            if (nMisID == 325 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if ((bool)ObjManager.MainPlayer && ObjManager.MainPlayer.IsInTransformation())
                {
                    Utils.CentreNotice("#{1407}", false);
                    return true;
                }
                else if (GameManager.PlayerDataPool != null 
                    && GameManager.PlayerDataPool.IsEquipedTalisman())
                {
                    if ((bool)ObjManager.MainPlayer && ObjManager.MainPlayer.IsOnMount())
                    {
                        NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FLY, 2);
                    }
                    else
                    {
                        NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FLY, 1);
                    }
                }
                else
                {
                    Utils.CentreNotice("#{1213}", false);
                }
                return true;
            }
            return false;
        }

        private static bool IsMisPerfusion(int nMisID)
        {
            if (nMisID == 452 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_PERFUSION, 1);
                return true;
            }
            return false;
        }

          private static bool IsMisChoose(int nMisID)
        {
            // A mission counts as a choose mission when it is in the fixed ID list or has a row in
            // the choose table. In either case it must be accepted before the choose UI opens.
            bool bSpecialChooseMis=false;
            if (nMisID == 86 ||
                nMisID == 301 || 
                nMisID == 14   ||      // 二教
                nMisID == 656 ||
                nMisID == 700 || 
                nMisID == 1039||
                nMisID == 489||
                nMisID == 1262||
                nMisID == 1223  ||
                nMisID == 1243
                || nMisID == 2037 || nMisID==2333 ||
                       nMisID == 2358)
            {
                bSpecialChooseMis = true;
            }
            Tab_MisChoose selectMis = TableManager.GetMisChooseByID(nMisID, 0);
            if (selectMis != null)
            {
                bSpecialChooseMis = true;
            }
            if (bSpecialChooseMis && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                MisChooseLogic.ShowMisChooseUI(nMisID);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A fixed set of IDs opens MisQALogic's UI, but only in the accepted state.
        /// </summary>
        private static bool IsMisQA(int nMisID)
        {
            if (nMisID == 92 || nMisID == 179 || nMisID == 554 || nMisID == 427 || nMisID == 1291 || nMisID == 1212 || nMisID == 2063 || nMisID == 2286)
            {
                if (GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
                {
                    MisQALogic.ShowMisQA(nMisID);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The profession-specific ID comes from row 0 through the main option, at the player's
        /// profession. With no main player the check returns false and the chain moves on.
        /// </summary>
        private static bool IsMisCatchFellowItem(int nMisID)
        {
            if (ObjManager.MainPlayer == null)
            {
                return false;
            }
            int nMisIDQingYun = -1;
            nMisIDQingYun = m_MainMisOpt.GetAllOwnedMisIDByProId(0, ObjManager.MainPlayer.Profession);
            if (nMisID == nMisIDQingYun
                && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_CATCHFELLOWITEM, 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same profession lookup as the previous handler, but from row 2.
        /// </summary>
        private static bool IsMisCallFellow(int nMisID)
        {
            if (ObjManager.MainPlayer == null)
            {
                return false;
            }
            int nMisIDQingYun = -1;
            nMisIDQingYun = m_MainMisOpt.GetAllOwnedMisIDByProId(2, ObjManager.MainPlayer.Profession);
            if (nMisID == nMisIDQingYun
                && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_CALLFELLOW, 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Claims the click even when the fellow-star feature is switched off in config; then only
        /// a notice appears. Otherwise the pet page is set to STAR before ShowUI is called.
        /// </summary>
        private static bool IsMisFellowStar(int nMisID)
        {
            if (nMisID == 2020 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!GlobeVar._GameConfig.m_bOpenFellowStar)
                {
                    Utils.CentreNotice("#{5245}", false);
                    return true;
                }
                PetController.s_tabpage = PetController.TABPAGE.STAR;
                UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Profession lookup from row 5. It returns false without a main player.
        /// </summary>
        private static bool IsMisFellowTrain(int nMisID)
        {
            if (ObjManager.MainPlayer == null)
            {
                return false;
            }
            int nMisIDQingYun = -1;
            nMisIDQingYun = m_MainMisOpt.GetAllOwnedMisIDByProId(5, ObjManager.MainPlayer.Profession);
            if (nMisID == nMisIDQingYun
                && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FELLOWTRAIN, 1);
                return true;
            }
            return false;
        }

        private static bool IsMisSkillAddPoint(int nMisID)
        {
            if (nMisID == 16 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_SKILLADDPOINT, 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps IDs to a copy-scene tab: 361 and 2217 to 3; 362 and 2215 to 7; 363, 2216 and 2529
        /// to 2. The per-case guide value only marks a match, and every match starts the branch
        /// copy-scene guide. The tab index is stored before ShowUI.
        /// </summary>
        private static bool IsMisCopySceneActivity(int nMisID)
        {
            GUIDE_TYPE guide = GUIDE_TYPE.TYPE_NONE;
            int owntab = 0;
            switch (nMisID)
            {
                case 361:
                case 2217:
                    guide = GUIDE_TYPE.TYPE_HUANYUE;
                    owntab = 3;
                    break;
                case 362:
                case 2215:
                    guide = GUIDE_TYPE.TYPE_CAOMIAO;
                    owntab = 7;
                    break;
                case 363:
                case 2216:
                case 2529:
                    guide = GUIDE_TYPE.TYPE_SILING;
                    owntab = 2;
                    break;
                default: break;
            }

            if (guide != GUIDE_TYPE.TYPE_NONE
                && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                CopySceneRootLogic.m_DirectOpenACopyScene = owntab;
                UIManager.ShowUI(UIInfo.CopySceneRoot);
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_BRANCHCOPYSCENE, 1);
                return true;
            }
            return false;
        }

        private static bool IsMisShenWuTianJiTa(int nMisID)
        {
            if (nMisID == 2499 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.ShenWuTianJiTaRoot);
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_SHENWUTIANJITA, 1);
                return true;
            }
            return false;
        }

        private static bool IsMisTalismanJuQi(int nMisID)
        {
            if (nMisID == 365 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_TALISMANJUQI, 1);
                return true;
            }
            return false;
        }

        private static bool IsMisJoinGuild(int nMisID)
        {
            if (nMisID == 366 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_JOINGUILD, 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mission 38 gets the refine guide at step 2. Other IDs from the main option's row 6 list
        /// open the equip intensity UI and request completion at once, with no guide.
        /// </summary>
        private static bool IsMisRefine(int nMisID)
        {
            List<int> RefineMis = m_MainMisOpt.GetAllOwnedMisList(6);
            if (nMisID == 38 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_REFINE, 2);
                return true;
            }
            if (nMisID != -1 && RefineMis.Contains(nMisID)
                && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.EquipIntensity, null, null);
                AskSetMisParam(nMisID, 0, 1);
                AskSetMisState(nMisID, MISSTATE.MISSTATE_COMPLETED);
                return true;
            }
            return false;
        }

        private static bool IsMisSkillAddPoint_2(int nMisID)
        {
            if (nMisID == 23 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_SKILLADPOINT_2, 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Profession lookup from row 7.
        /// </summary>
        private static bool IsMisSkillAddPoint_3(int nMisID)
        {
            if (ObjManager.MainPlayer == null)
            {
                return false;
            }
            int nMisIDLunHui = -1;
            nMisIDLunHui = m_MainMisOpt.GetAllOwnedMisIDByProId(7, ObjManager.MainPlayer.Profession);
            if (nMisID == nMisIDLunHui
                && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_SKILLADPOINT_3, 1);
                return true;
            }
            return false;
        }

        private static bool IsMisSkillAddPoint_4(int nMisID)
        {
            if (nMisID == 642 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_SKILLADPOINT_4, 1);
                return true;
            }
            return false;
        }

        private static bool IsMisJiShangXinTou(int nMisID)
        {
            if (nMisID == 878 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.PinTuJSXT);
                return true;
            }
            return false;
        }

        private static bool IsMisBenLaiMianMu(int nMisID)
        {
            if (nMisID == 2306 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.PinTuBLMM);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Profession lookup from row 4.
        /// </summary>
        private static bool IsMisFellowAddPoint(int nMisID)
        {
            if (ObjManager.MainPlayer == null)
            {
                return false;
            }
            int nMisIDQingYun = -1;
            nMisIDQingYun = m_MainMisOpt.GetAllOwnedMisIDByProId(4, ObjManager.MainPlayer.Profession);
            if (nMisID == nMisIDQingYun
                && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FELLOWADDPOINT, 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Profession lookup from row 9.
        /// </summary>
        private static bool IsMisLevelUp25(int nMisID)
        {
            if (ObjManager.MainPlayer == null)
            {
                return false;
            }
            int nMisIDLunHui = -1;
            nMisIDLunHui = m_MainMisOpt.GetAllOwnedMisIDByProId(9, ObjManager.MainPlayer.Profession);
            if (nMisID == nMisIDLunHui
                && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_MISSIONINFO, 1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Profession lookup from row 10. It opens the copy-scene UI without choosing a tab.
        /// </summary>
        private static bool IsMisLevelUp30(int nMisID)
        {
            if (ObjManager.MainPlayer == null)
            {
                return false;
            }
            int nMisIDLunHui = -1;
            nMisIDLunHui = m_MainMisOpt.GetAllOwnedMisIDByProId(10, ObjManager.MainPlayer.Profession);
            if (nMisID == nMisIDLunHui
                && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.CopySceneRoot);
                return true;
            }

            return false;
        }

        private static bool IsMisZhuangZhongHeShang(int nMisID)
        {
            if (nMisID == 1234 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.MisZZHS);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the pattern most handlers below follow. When the new-player guide preference is
        /// off, the UI opens directly and completion is requested right away. When it is on, the
        /// guided tutorial starts and no completion is requested here.
        /// </summary>
        private static bool IsMisBaoShiXiangQian(int nMisID)
        {
            if (nMisID == 2016 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.EquipIntensity, OnBaoShiXiangQianTab);
                    SetMisBaoShiXiangQianCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_BAOSHIXIANGQIAN, 1);
                }
                
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each SetMis...Completed helper checks that the mission is still held, then sends param 0
        /// = 1 followed by the completed state. Unlike the handlers, they are public.
        /// </summary>
        public static void SetMisBaoShiXiangQianCompleted()
        {
            if (IsHaveMis(2016))
            {
                AskSetMisParam(2016, 0, 1);
                AskSetMisState(2016, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        /// <summary>
        /// Switches the equip intensity window to its gem tab when the instance exists. The
        /// open-slot and gem-slot handlers reuse it as well.
        /// </summary>
        private static void OnBaoShiXiangQianTab(bool bSuccess, System.Object param)
        {
            if (EquipIntensityController.Instance() != null)
            {
                EquipIntensityController.Instance().SwitchTabBySelectItem(EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_GEM);
            }
        }

        private static bool IsMisTianGongZhiZuo(int nMisID)
        {
            if (nMisID == 2015 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_TIANGONGZHIZUO, 1);
                return true;
            }
            return false;
        }

        private static bool IsMisCircleMisNewGuide(int nMisID)
        {
            if (nMisID == 2022 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_CIRCLEMIS, 1);
                return true;
            }
            return false;
        }

        private static bool IsMisFaBaoGuanMo(int nMisID)
        {
            if (nMisID == 2017 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.MagicWeapon, OnFaBaoGuanMoTab);
                    SetMisFaBaoGuanMoCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FABAOGUANMO, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisFaBaoGuanMoCompleted()
        {
            if (IsHaveMis(2017))
            {
                AskSetMisParam(2017, 0, 1);
                AskSetMisState(2017, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static void OnFaBaoGuanMoTab(bool bSuccess, System.Object param)
        {
            if (!bSuccess)
            {
                return;
            }
            MagicWeaponController.StartTabName = "tabMagicGuanmo";
        }
        private static bool IsMisFaBaoXueLian(int nMisID)
        {
            if (nMisID == 2019 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.MagicWeapon, OnFaBaoXueLianTab);
                    SetMisFaBaoXueLianCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FABAOXUELIAN, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisFaBaoXueLianCompleted()
        {
            if (IsHaveMis(2019))
            {
                AskSetMisParam(2019, 0, 1);
                AskSetMisState(2019, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static void OnFaBaoXueLianTab(bool bSuccess, System.Object param)
        {
            if (!bSuccess)
            {
                return;
            }
            MagicWeaponController.StartTabName = "tabBloodRefine";
        }

        /// <summary>
        /// Sends the CG_CHUANGONG_INFO_PAK request before opening the ChuanGong UI. The mission is
        /// not completed here.
        /// </summary>
        private static bool IsMisCheYeBuMian(int nMisID)
        {
            if (nMisID == 367 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                CG_CHUANGONG_INFO_PAK ChuanGongInfoPak = new CG_CHUANGONG_INFO_PAK();
                ChuanGongInfoPak.SendPacket();
                ChuanGongRootLogic.ShowChuanGongUI();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Without a guild, the guild list opens in normal mode. With a guild, the guild mission
        /// guide starts.
        /// </summary>
        private static bool IsMisGuildMisGuide(int nMisID)
        {
            if (nMisID == 2134 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!GameManager.PlayerDataPool.IsHaveGuild())
                {
                    GuildListController.m_GuildListOpenType = GUILD_LIST_OPEN_TYPE.NORMAL;
                    UIManager.ShowUI(UIInfo.GuildListRoot);
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_GUILDMIS, 1);
                }
                return true;
            }
            return false;
        }

        private static bool IsMisTianDiBaoKu(int nMisID)
        {
            if (nMisID == 2023 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.TianDiRoot);
                return true;
            }
            return false;
        }

        private static bool IsMisYaoShouTuXi(int nMisID)
        {
            if (nMisID == 2018 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.YaoShouTuXi);
                return true;
            }
            return false;
        }

        private static bool IsMisXiuZhenXianMoLu(int nMisID)
        {
            if (nMisID == 2021 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.PKOffline);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Any ID from 1931 to 1982 inclusive, when accepted, opens the system shop with arguments
        /// 1 and -1.
        /// </summary>
        private static bool IsMisYaoPin(int nMisID)
        {
            if (nMisID >= 1931 && nMisID <= 1982 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                ShoppingMallController.ShowSystemShop(1, -1);
                return true;
            }
            return false;
        }

        /// <summary>
        /// IDs 1895–1930 and 1983–2012 inclusive count only when accepted, of logic type 4 and
        /// backed by a collect-item row; then the stall search opens for that item. Otherwise it
        /// returns false and the click falls through to path search.
        /// </summary>
        private static bool IsMisStallMisItem(int nMisID)
        {
            if ((nMisID >= 1895 && nMisID <= 1930)
                || (nMisID >= 1983 && nMisID <= 2012))
            {
                if (GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
                {
                    Tab_MisBase tMisBase = TableManager.GetMisBaseByID(nMisID, 0);
                    if (tMisBase != null && tMisBase.LogicType == 4)
                    {
                        Tab_MisCollectItem tMisItem = TableManager.GetMisCollectItemByID(tMisBase.LogicID, 0);
                        if (tMisItem != null)
                        {
                            ShoppingMallController.OpenStallSearchByItemID(tMisItem.ItemDataID);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private static bool IsMisTianShuGuide(int nMisID)
        {
            if (nMisID == 2258 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.SkillRoot, OnSkillTianShuTab);
                    SetMisTianShuCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_TIANSHU, 1);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Switches the skill window to its talent tab when both the instance and its tab
        /// controller exist.
        /// </summary>
        private static void OnSkillTianShuTab(bool bSuccess, System.Object param)
        {
            if(SkillRootLogic.Instance() != null && SkillRootLogic.Instance().m_TabContronller != null)
            {
                SkillRootLogic.Instance().m_TabContronller.ChangeTab("tabTalent");
            }
        }

        public static void SetMisTianShuCompleted()
        {
            if (IsHaveMis(2258))
            {
                AskSetMisParam(2258, 0, 1);
                AskSetMisState(2258, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static bool IsMisFellowKiss(int nMisID)
        {
            if (nMisID == 2409 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    PetController.s_tabpage = PetController.TABPAGE.KISS;
                    UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
                    SetMisFellowKissCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FELLOWKISS, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisFellowKissCompleted()
        {
            if (IsHaveMis(2409))
            {
                AskSetMisParam(2409, 0, 1);
                AskSetMisState(2409, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static bool IsMisZhenLingShengJie(int nMisID)
        {
            if (nMisID == 2410 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.SpiritsRoot);
                    SetMisZhenLingShengJieCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_ZHENLING_SHENGJIE, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisZhenLingShengJieCompleted()
        {
            if (IsHaveMis(2410))
            {
                AskSetMisParam(2410, 0, 1);
                AskSetMisState(2410, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static bool IsMisZhenLingLianLing(int nMisID)
        {
            if (nMisID == 2411 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.SpiritsRoot);
                    SetMisZhenLingLianLingCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_ZHENLING_LIANLING, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisZhenLingLianLingCompleted()
        {
            if (IsHaveMis(2411))
            {
                AskSetMisParam(2411, 0, 1);
                AskSetMisState(2411, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        /// <summary>
        /// While mission 2440 is neither held nor done, interaction types 6 and 8 with a player of
        /// SexType 0 add that player's GUID once. At five or more GUIDs the prompt opens. The list
        /// is cleared only on accept, so each further distinct player reopens the prompt.
        /// </summary>
        public static void MisInteratct_ChouZuiBa(int memberID, int interactType)
        {
            if (interactType != 6 && interactType != 8)
                return;
            if (IsHaveMis(2440) || IsMisDone(2440))
                return;
            Obj_Char character = ObjManager.FindObjCharInScene(memberID);
            if (null == character || !character.IsPlayer())
                return;
            Obj_Player otherPlayer = character as Obj_Player;
            if (otherPlayer == null || otherPlayer.SexType != 0)
                return;

            if (MissionManager.ZuiBaGuid.Contains(otherPlayer.GUID))
                return;

            MissionManager.ZuiBaGuid.Add(otherPlayer.GUID);
            if(MissionManager.ZuiBaGuid.Count >= 5)
            {
                MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(4376), StrDictionary.GetDicByID(4377));
                MessageBoxController.OpenOKCancelBox(6285, 2, AceptChouZuiBa);
            }
        }

        /// <summary>
        /// GUIDs already counted by MisInteratct_ChouZuiBa. Repeats are rejected, so each player
        /// counts once. Init does not clear this list.
        /// </summary>
        public static List<ulong> ZuiBaGuid = new List<ulong>();
        private static void AceptChouZuiBa()
        {
            if (MissionManager.ZuiBaGuid.Count > 0)
                MissionManager.ZuiBaGuid.Clear();
            MisAccept(2440);
        }

        private static bool IsMisXiuzhen(int nMisID)
        {
            if (nMisID == 2498 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.RoleView, BePowerListItem.OnRoleViewOpen, "Tab2-Gene");
                    SetMisXiuZhenCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_XIUZHEN, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisXiuZhenCompleted()
        {
            if (IsHaveMis(2498))
            {
                AskSetMisParam(2498, 0, 1);
                AskSetMisState(2498, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static bool IsMisShiPinRefine(int nMisID)
        {
            if (nMisID == 2522 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.EquipIntensity, BePowerListItem.OnEquipIntensityOpen, "tabRefine");
                return true;
            }
            return false;
        }

        private static bool IsMisShiPinPerfusion(int nMisID)
        {
            if (nMisID == 2523 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                UIManager.ShowUI(UIInfo.EquipIntensity, BePowerListItem.OnEquipIntensityOpen, "tabPurfusion");
                return true;
            }
            return false;
        }

        private static bool IsMisFaBaoZhuZhen(int nMisID)
        {
            if (nMisID == 2524 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.MagicWeapon, BePowerListItem.OnMagicWeaponOpen, "tabcastvigour");
                    SetMisFaBaoZhuZhenCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FABAOZHUZHEN, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisFaBaoZhuZhenCompleted()
        {
            if (IsHaveMis(2524))
            {
                AskSetMisParam(2524, 0, 1);
                AskSetMisState(2524, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        /// <summary>
        /// Players without a family just have the mission completed. With a family, the usual
        /// guide-preference split applies.
        /// </summary>
        private static bool IsMisFamilyGuide(int nMisID)
        {
            if (nMisID == 2525 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!GameManager.PlayerDataPool.IsHaveFamily())
                {
                    SetMisFamilyGuideCompleted();
                }
                else
                {
                    if (!PlayerPreferenceData.NewPlayerGuide)
                    {
                        UIManager.ShowUI(UIInfo.FamilyRoot);
                        SetMisFamilyGuideCompleted();
                    }
                    else
                    {
                        NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FAMILYGUIDE, 1);
                    }
                }
                return true;
            }
            return false;
        }

        public static void SetMisFamilyGuideCompleted()
        {
            if (IsHaveMis(2525))
            {
                AskSetMisParam(2525, 0, 1);
                AskSetMisState(2525, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        public static void SetMisLiuNianCompleted()
        {
            if (IsHaveMis(2601))
            {
                AskSetMisParam(2601, 0, 1);
                AskSetMisState(2601, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static bool IsMisPeiYuan(int nMisID)
        {
            if (nMisID == 2618 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.RoleView, BePowerListItem.OnRoleViewOpen, "Tab5-PeiYuan");
                    SetMisPeiYuanCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_PEIYUAN, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisPeiYuanCompleted()
        {
            if (IsHaveMis(2618))
            {
                AskSetMisParam(2618, 0, 1);
                AskSetMisState(2618, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        /// <summary>
        /// Opens copy-scene tab 77 and requests completion whether or not the guide preference is
        /// on. The guide starts at step 3 only when the preference is on.
        /// </summary>
        private static bool IsMisMoShen(int nMisID)
        {
            if (nMisID == 2610 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                CopySceneRootLogic.m_DirectOpenACopyScene = 77;
                UIManager.ShowUI(UIInfo.CopySceneRoot);
                SetMisMoShenCompleted();
                if (PlayerPreferenceData.NewPlayerGuide)
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_MOSHEN, 3);
                }
                return true;
            }
            return false;
        }

        public static void SetMisMoShenCompleted()
        {
            if (IsHaveMis(2610))
            {
                AskSetMisParam(2610, 0, 1);
                AskSetMisState(2610, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        /// <summary>
        /// Opens the same tab 77 but leaves the mission uncompleted.
        /// </summary>
        private static bool IsMisMoShen_FeiSheng(int nMisID)
        {
            if (nMisID == 2605 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                CopySceneRootLogic.m_DirectOpenACopyScene = 77;
                UIManager.ShowUI(UIInfo.CopySceneRoot);
                return true;
            }
            return false;
        }

        /// <summary>
        /// With the guide preference off, BigWorldPVPData decides whether the final info UI or the
        /// main PvP UI opens, and completion is then requested.
        /// </summary>
        private static bool IsMisBigWorldPVP(int nMisID)
        {
            if (nMisID == 2614 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    if (BigWorldPVPData.IsShowBWPvPFinalUI())
                    {
                        UIManager.ShowUI(UIInfo.BWPvPFinalInfoRoot);
                    }
                    else
                    {
                        UIManager.ShowUI(UIInfo.BWPPRoot);
                    }
                    SetMisBigWorldPVPCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_BIGWORLDPVP, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisBigWorldPVPCompleted()
        {
            if (IsHaveMis(2614))
            {
                AskSetMisParam(2614, 0, 1);
                AskSetMisState(2614, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static bool IsMisDiaoZhuo(int nMisID)
        {
            if (nMisID == 2616 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.EquipIntensity, BePowerListItem.OnEquipIntensityOpen, "tabPolish");
                    SetMisDiaoZhuoCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_DIAOZHUO, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisDiaoZhuoCompleted()
        {
            if (IsHaveMis(2616))
            {
                AskSetMisParam(2616, 0, 1);
                AskSetMisState(2616, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static bool IsMisChuanCheng(int nMisID)
        {
            if (nMisID == 2617 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.EquipIntensity, BePowerListItem.OnEquipIntensityOpen, "tabInherit");
                    SetMisChuanChengCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_CHUANCHENG, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisChuanChengCompleted()
        {
            if (IsHaveMis(2617))
            {
                AskSetMisParam(2617, 0, 1);
                AskSetMisState(2617, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static bool IsMisXingHun(int nMisID)
        {
            if (nMisID == 2613 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.RoleView, BePowerListItem.OnRoleViewOpen, "tabInherit");
                    SetMisXingHunCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_XINGHUN, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisXingHunCompleted()
        {
            if (IsHaveMis(2613))
            {
                AskSetMisParam(2613, 0, 1);
                AskSetMisState(2613, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        /// <summary>
        /// Opens the festival UI and requests completion whether or not the guide starts.
        /// </summary>
        private static bool IsMisFestivalGuide(int nMisID)
        {
            if (nMisID == 2699 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (PlayerPreferenceData.NewPlayerGuide)
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FESTIVALGUIDE, 1);
                }
                UIManager.ShowUI(UIInfo.FestivalRoot);
                if (IsHaveMis(nMisID))
                {
                    AskSetMisParam(nMisID, 0, 1);
                    AskSetMisState(nMisID, MISSTATE.MISSTATE_COMPLETED);
                }
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Applies only outside the big world while connected to it. Elsewhere it returns false, so
        /// the click continues to path search.
        /// </summary>
        private static bool IsMisBigWorldGo(int nMisID)
        {
            if (!GameManager.IsInBigWorld
                && GameManager.IsConnectBW)
            {
                if (nMisID == 2649 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
                {
                    if (!PlayerPreferenceData.NewPlayerGuide)
                    {
                        UIManager.ShowUI(UIInfo.CopySceneRoot);
                    }
                    else
                    {
                        NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_BIGWORLDGO, 1);
                    }
                    return true;
                }
            }
            return false;
        }

        private static bool IsMisShuangZhen(int nMisID)
        {
            if (nMisID == 2700 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.SpiritsRoot, BePowerListItem.OnSpiritsRootOpen, "02_Button");
                    SetMisShuangZhenCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_SHUAGNZHEN, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisShuangZhenCompleted()
        {
            if (IsHaveMis(2700))
            {
                AskSetMisParam(2700, 0, 1);
                AskSetMisState(2700, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        private static bool IsMisEquipOpenSlot(int nMisID)
        {
            if (nMisID == 2703 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.EquipIntensity, OnBaoShiXiangQianTab);
                    SetMisEquipOpenSlotCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_EQUIPOPENSLOT, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisEquipOpenSlotCompleted()
        {
            if (IsHaveMis(2703))
            {
                AskSetMisParam(2703, 0, 1);
                AskSetMisState(2703, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        /// <summary>
        /// With the guide preference off nothing happens, yet the click is still claimed and no
        /// path is built.
        /// </summary>
        private static bool IsMisFaBaoJingJin(int nMisID)
        {
            if (nMisID == 2704 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (PlayerPreferenceData.NewPlayerGuide)
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FABAOJINGJIN, 1);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts the guide when enabled, opens the pet UI and requests completion, all in one
        /// call.
        /// </summary>
        private static bool IsMisFellowSamsara(int nMisID)
        {
            if (nMisID == 2705 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (PlayerPreferenceData.NewPlayerGuide)
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_FELLOWSAMSARA, 1);
                }
                UIManager.ShowUI(UIInfo.PetRoot, null, null);
                AskSetMisParam(2705, 0, 1);
                AskSetMisState(2705, MISSTATE.MISSTATE_COMPLETED);
                return true;
            }
            return false;
        }

        private static bool IsMisPetIllusion(int nMisID)
        {
            if (nMisID == 2706 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (PlayerPreferenceData.NewPlayerGuide)
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_PETHUANHUA, 1);
                }
                UIManager.ShowUI(UIInfo.PetRoot, OnPetIllusionTab);
                AskSetMisParam(2706, 0, 1);
                AskSetMisState(2706, MISSTATE.MISSTATE_COMPLETED);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Switches the pet window to tabPet04. The inherit callback below uses tabPet05.
        /// </summary>
        private static void OnPetIllusionTab(bool bSuccess, System.Object param)
        {
            if (PetController.Instance() != null)
            {
                PetController.Instance().m_TabController.ChangeTab("tabPet04");
            }
        }

        private static bool IsMisPetInherit(int nMisID)
        {
            if (nMisID == 2804 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (PlayerPreferenceData.NewPlayerGuide)
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_PETCHUANCHENG, 1);
                }
                UIManager.ShowUI(UIInfo.PetRoot, OnPetInheritTab);
                AskSetMisParam(2804, 0, 1);
                AskSetMisState(2804, MISSTATE.MISSTATE_COMPLETED);
                return true;
            }
            return false;
        }
        private static void OnPetInheritTab(bool bSuccess, System.Object param)
        {
            if (PetController.Instance() != null)
            {
                PetController.Instance().m_TabController.ChangeTab("tabPet05");
            }
        }

        /// <summary>
        /// Accepts mission 3501 directly, with no checks.
        /// </summary>
        public static void OnAcceptMisJiuYangchi()
        {
            MisAccept(3501);
        }

        // 剑灵元婴引导
        public static bool IsMisYuanYingYinDao(int nMisID)
        {
            if (nMisID == 2805 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    SoulBodyController.ShowNormal();
                    SetMisYuanYingYinDaoCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_YUANTINGYINDAO, 1);
                }
                return true;
            }
            return false;
        }

        public static void SetMisYuanYingYinDaoCompleted()
        {
            if (IsHaveMis(2805))
            {
                AskSetMisParam(2805, 0, 1);
                AskSetMisState(2805, MISSTATE.MISSTATE_COMPLETED);
            }
        }

        // 天境仙战引导
        public static bool IsMisTianJingFightYinDao(int nMisID)
        {
            if (nMisID == 2819 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.GuildStuffFight);
                    SetMisTianJingFightCompleted();
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_TIANJINGFIGHT, 1);
                }
                return true;
            }
            return false;
        }
        public static void SetMisTianJingFightCompleted()
        {
            if (IsHaveMis(2819))
            {
                AskSetMisParam(2819, 0, 1);
                AskSetMisState(2819, MISSTATE.MISSTATE_COMPLETED);
            }
        }
        // 主播互动
        public static bool IsMisLiveShowGuide(int nMisID)
        {
            // Sets the chat tab name before opening the chat UI, so the window opens on that tab,
            // then requests completion.
            if (nMisID == 2823 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (PlayerPreferenceData.NewPlayerGuide)
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_LIVESHOUGUIDE, 1);
                }
                ChatInfoController.m_CurTabName = "tabchannel01-Anchor";
                UIManager.ShowUI(UIInfo.ChatInfo);
                AskSetMisParam(2823, 0, 1);
                AskSetMisState(2823, MISSTATE.MISSTATE_COMPLETED);
                return true;
            }
            return false;
        }
        // 装备宝石孔引导
        public static bool IsMisGemSlot(int nMisID)
        {
            // Same flow as the open-slot handler, but it finishes through SetMisCompleted, which
            // applies the same held-mission check.
            if (nMisID == 2825 && GetMisState(nMisID) == MISSTATE.MISSTATE_ACCEPTED)
            {
                if (!PlayerPreferenceData.NewPlayerGuide)
                {
                    UIManager.ShowUI(UIInfo.EquipIntensity, OnBaoShiXiangQianTab);
                    SetMisCompleted(2825);
                }
                else
                {
                    NewGuide.StartNewGuide(GUIDE_TYPE.TYPE_GEMSLOT, 1);
                }
                return true;
            }
            return false;
        }
    }
}
