/*
 * Keeps the local player's master and apprentice state in one static MasterSelfData, answers rule
 * checks against it, and sends requests to the server as CG_MASTER_PROCESS_PAK packets whose Type
 * is a Master_Process value. A GC_MASTER_SYNC packet replaces MyMasterData as a whole, while the
 * GC_MASTER_PROAPPRENTICE_* packets edit single slots of the pro-apprentice arrays and refresh
 * whichever related window is open. ulong.MaxValue marks an empty GUID and -1 marks an empty index
 * or cancel time, so the queries test against those sentinels. MakeAMaster and FinishMaster run
 * client checks in a fixed order and stop at the first failure with a notice; otherwise they open
 * an OK/Cancel box whose callback sends the packet.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using ProtobufPacket;

/// <summary>
/// 客户端保存有关师徒的数据
/// </summary>
public class MasterData
{
    /// <summary>
    /// 师傅等级
    /// </summary>
    public const int MinMasterLevel = 70;

    /// <summary>
    /// 徒弟等级
    /// </summary>
    public const int MinLevelNeed = 10;

    /// <summary>
    /// 徒弟个数
    /// </summary>
    public const int MaxApprenticeNum = 3;

    /// <summary>
    /// 前期徒弟个数
    /// </summary>
    public const int MaxProApprenticeNum = 3;

    /// <summary>
    /// 师傅点门槛1
    /// </summary>
    public const int Apprentice1MasterPoint = 360;
    /// <summary>
    /// 师傅点门槛2
    /// </summary>
    public const int Apprentice2MasterPoint = 1200;
    /// <summary>
    /// 师傅点门槛3
    /// </summary>
    public const int Apprentice3MasterPoint = 2500;

    /// <summary>
    /// 保存自己的师徒数据
    /// </summary>
    public class MasterSelfData
    {
        /// <summary>
        /// 当前师徒点
        /// </summary>
        public int m_CurMasterPoint;

        /// <summary>
        /// 总师徒点
        /// </summary>
        public int m_TotalMasterPoint;

        /// <summary>
        /// 出师徒弟数
        /// </summary>
        public int m_TotalApprenticeNum;

        /// <summary>
        /// 徒弟GUID列表
        /// </summary>
        public ulong[] m_ApprenticeGUID;

        /// <summary>
        /// 前期徒弟离开时间
        /// </summary>
        public int[] m_ProApprenticeCancelTime;

        /// <summary>
        /// 徒弟对应的前期徒弟索引
        /// </summary>
        public int[] m_ApprenticeProIndex;

        /// <summary>
        /// 今日离开徒弟的次数
        /// </summary>
        public int m_LeaveApprenticeToday;

        /// <summary>
        /// 师傅GUID
        /// </summary>
        public ulong m_MasterGUID;

        /// <summary>
        /// 今日离开师傅的次数
        /// </summary>
        public int m_LeaveMasterToday;

        /// <summary>
        /// 今日完成师徒任务的次数
        /// </summary>
        public int m_FinishMasterToday;

        /// <summary>
        /// 今日收徒的次数
        /// </summary>
        public int m_MakeApprenticeToday;

        /// <summary>
        /// 今日师傅任务计数
        /// </summary>
        public int m_MasterMissionCount;

        /// <summary>
        /// 今日徒弟任务计数
        /// </summary>
        public int m_PremasterMissionCount;

        /// <summary>
        /// 是否有前期师父
        /// </summary>
        public bool m_bHaveProMaster;

        /// <summary>
        /// Starts every slot empty: GUIDs at ulong.MaxValue and both pro arrays at -1, so a fresh
        /// object reads as no master, no apprentices and no pro-apprentice links; the sync handler
        /// relies on this when it rebuilds the object.
        /// </summary>
        public MasterSelfData()
        {
            m_CurMasterPoint = 0;
            m_TotalMasterPoint = 0;
            m_TotalApprenticeNum = 0;
            // The apprentice array is sized by MaxApprenticeNum and the two pro arrays by
            // MaxProApprenticeNum; both are 3 here, and the handlers below still bound each index
            // by the Length of the array they touch.
            m_ApprenticeGUID = new ulong[MaxApprenticeNum];
            for (int i = 0; i < MaxApprenticeNum; i++)
            {
                m_ApprenticeGUID[i] = ulong.MaxValue;
            }
            m_ProApprenticeCancelTime = new int[MaxProApprenticeNum];
            for (int i = 0; i < MaxProApprenticeNum; i++)
            {
                // -1 means no cancel time is stored for that pro slot; the CD-over handler puts a
                // slot back to -1.
                m_ProApprenticeCancelTime[i] = -1;
            }
            m_ApprenticeProIndex = new int[MaxProApprenticeNum];
            for (int i = 0; i < MaxProApprenticeNum; i++)
            {
                // Entry i links apprentice slot i to a pro slot index, with -1 meaning that
                // apprentice has no pro link; IsMyProApprentice and the cancel handler read it.
                m_ApprenticeProIndex[i] = -1;
            }
            m_LeaveApprenticeToday = 0;
            // ulong.MaxValue here means no master; IsMyMaster, HasMasterOrApprentice and
            // GetMasterMissionCount test for it.
            m_MasterGUID = ulong.MaxValue;
            m_LeaveMasterToday = 0;
            m_FinishMasterToday = 0;
            m_MakeApprenticeToday = 0;
            m_MasterMissionCount = 0;
            m_PremasterMissionCount = 0;
            m_bHaveProMaster = false;
        }
    }

    /// <summary>
    /// 师傅主数据
    /// </summary>
    public static MasterSelfData MyMasterData = new MasterSelfData();

    /// <summary>
    /// True when a master GUID is set or at least one apprentice slot is filled; either relation
    /// alone is enough.
    /// </summary>
    public static bool HasMasterOrApprentice()
    {
        if (MyMasterData.m_MasterGUID != ulong.MaxValue)
        {
            return true;
        }
        if (GetApprenticeCount() > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断是否有可以收为师傅或徒弟的好友。
    /// 此判据是：如果有找师傅或徒弟的好友，
    /// 并且他和我的等级相差一定以上，那么认为有
    /// </summary>
    /// <returns></returns>
    public static bool HasReserveMasterOrApprentice()
    {
        if (ObjManager.MainPlayer == null)
        {
            return false;
        }
        // Builds the band from level minus difLevel to level plus difLevel, and a friend qualifies
        // only outside it. Example: at level 80 with a configured difference of 20 the band is 60
        // to 100, so friends at 59 or 101 qualify and 60 to 100 do not.
        int difLevel = GlobeVar._GameConfig.m_MasterAndPrenticeDifLevel;
        int minLevel = ObjManager.MainPlayer.Level - difLevel;
        int maxLevel = ObjManager.MainPlayer.Level + difLevel;
        RelationList relationList = GameManager.PlayerDataPool.FriendList;
        if (relationList != null && relationList.RelationDataList != null)
        {
            foreach (Relation r in relationList.RelationDataList.Values)
            {
                // A friend is considered only if its GUID is set, its MasterMissionCount is above
                // zero and it is neither my apprentice nor my master; the first friend that also
                // falls outside the band ends the scan with true.
                if (r != null && r.Guid != ulong.MaxValue &&
                    r.MasterMissionCount > 0 && !IsMyApprentice(r.Guid) && !IsMyMaster(r.Guid))
                {
                    if (r.Level < minLevel || r.Level > maxLevel)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 得到师徒任务计数
    /// </summary>
    /// <param name="nCur"></param>
    /// <param name="nMax"></param>
    public static void GetMasterMissionCount(ref int nCur, ref int nMax)
    {
        // Both outputs start at zero, so a player with neither relation gets 0 of 0. With both a
        // master and apprentices, the apprentice branch runs second and its configured maximum
        // wins; both branches read the same m_MasterMissionCount.
        nCur = nMax = 0;
        if (MyMasterData.m_MasterGUID != ulong.MaxValue)
        {
            nMax = GlobeVar._GameConfig.m_ApprenticeMissionMax;
            nCur = MasterData.MyMasterData.m_MasterMissionCount;
        }
        if (GetApprenticeCount() > 0)
        {
            nMax = GlobeVar._GameConfig.m_MasterMissionMax;
            nCur = MasterData.MyMasterData.m_MasterMissionCount;
        }
    }

    /// <summary>
    /// 师徒系统上线
    /// </summary>
    /// <returns></returns>
    public static bool IsMasterShow()
    {
        if (ObjManager.MainPlayer == null)
        {
            return false;
        }
        // The feature shows only when the player is at MinLevelNeed (10) or above and the config
        // value m_OpenMaster is 1 or more; with no main player it stays hidden.
        bool bMinLevelNeed = ObjManager.MainPlayer.Level >= MasterData.MinLevelNeed;
        bool bOpenMaster = GlobeVar._GameConfig.m_OpenMaster >= 1;
        if (bMinLevelNeed && bOpenMaster)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否师傅
    /// </summary>
    /// <param name="guid"></param>
    /// <returns></returns>
    public static bool IsMyMaster(ulong guid)
    {
        // The sentinel test stops an empty GUID argument from matching an empty m_MasterGUID,
        // which would otherwise compare equal.
        if (guid != ulong.MaxValue && guid == MasterData.MyMasterData.m_MasterGUID)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 徒弟个数
    /// </summary>
    /// <returns></returns>
    public static int GetApprenticeCount()
    {
        // Counts slots not holding ulong.MaxValue; with three slots the result is 0 to 3.
        int nRet = 0;
        for (int i = 0; i < MasterData.MyMasterData.m_ApprenticeGUID.Length; ++i)
        {
            ulong guid = MasterData.MyMasterData.m_ApprenticeGUID[i];
            if (guid != ulong.MaxValue)
            {
                ++nRet;
            }
        }
        return nRet;
    }

    /// <summary>
    /// 是否徒弟
    /// </summary>
    /// <param name="guid"></param>
    /// <returns></returns>
    public static bool IsMyApprentice(ulong guid)
    {
        if (guid != ulong.MaxValue)
        {
            for (int i = 0; i < MasterData.MyMasterData.m_ApprenticeGUID.Length; ++i)
            {
                ulong aguid = MasterData.MyMasterData.m_ApprenticeGUID[i];
                // Slots holding 0 or ulong.MaxValue are skipped, so neither value is reported as
                // an apprentice.
                if (aguid != 0 && aguid != ulong.MaxValue && aguid == guid)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 得到我相对当前积分最多可以有几个徒弟了
    /// </summary>
    /// <returns></returns>
    public static int GetMyMaxApprentice()
    {
        // Maps total master points, not current ones, to an apprentice cap using the thresholds
        // 360, 1200 and 2500. Example: 1500 points fails the 2500 test but passes 1200, giving 2;
        // anything below 360 gives 0.
        int nMax = 0;
        if (MasterData.MyMasterData.m_TotalMasterPoint >= MasterData.Apprentice3MasterPoint)
        {
            nMax = 3;
        }
        else if (MasterData.MyMasterData.m_TotalMasterPoint >= MasterData.Apprentice2MasterPoint)
        {
            nMax = 2;
        }
        else if (MasterData.MyMasterData.m_TotalMasterPoint >= MasterData.Apprentice1MasterPoint)
        {
            nMax = 1;
        }
        return nMax;
    }

    /// <summary>
    /// 是否可以收徒
    /// </summary>
    /// <returns></returns>
    public static bool IsCanAddApprentice()
    {
        int nMax = MasterData.GetMyMaxApprentice();
        // Only the first nMax slots are searched for a free one, so a free slot beyond the cap
        // does not count. Example: with a cap of 1 and slot 0 filled, the result is false even if
        // slots 1 and 2 are empty.
        for (int i = 0; i < MasterData.MyMasterData.m_ApprenticeGUID.Length && i < nMax; ++i)
        {
            ulong aguid = MasterData.MyMasterData.m_ApprenticeGUID[i];
            if (aguid == ulong.MaxValue)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Each of the six mission requests below sends a process packet that sets only its Type, and
    /// the client applies no checks first.
    /// </summary>
    public static void AcceptMasterMission()
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Accept_Mission;
        pak.SendPacket();
    }
    public static void FinishMasterMission()
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Finish_Mission;
        pak.SendPacket();
    }
    public static void AbandonMasterMission()
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Abandon_Mission;
        pak.SendPacket();
    }

    public static void AcceptPreMasterMission()
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Accept_Premaster_Mission;
        pak.SendPacket();
    }
    public static void FinishPreMasterMission()
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Finish_Premaster_Mission;
        pak.SendPacket();
    }
    public static void AbandonPreMasterMission()
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Abandon_Premaster_Mission;
        pak.SendPacket();
    }

    /// <summary>
    /// Checks run in a fixed order, and the first failure shows its notice and returns: feature
    /// switched on, in a team, team leader, exactly two members, the other member found in the
    /// scene and within range, and that member one of my apprentices. Passing them all opens a
    /// confirm box with DoFinishMaster as its callback.
    /// </summary>
    public static void FinishMaster()
    {
        if (ObjManager.MainPlayer != null)
        {
            if (GlobeVar._GameConfig.m_OpenMaster <= 0)
            {
                Utils.CentreNotice(4806, false);
                return;
            }
            if (!GameManager.PlayerDataPool.IsHaveTeam())
            {
                Utils.CentreNotice(4807, false);
                return;
            }
            if (!ObjManager.MainPlayer.IsTeamLeader())
            {
                Utils.CentreNotice(4808, false);
                return;
            }
            Team team = GameManager.PlayerDataPool.TeamInfo;
            if (team.GetTeamMemberCount() != 2)
            {
                Utils.CentreNotice(4809, false);
                return;
            }
            // With the team size checked to be exactly two, the member at index 1 is taken as the
            // apprentice.
            string apprenticeName = team.GetTeamMember(1).MemberName;
            ulong apprenticeGuid = team.GetTeamMember(1).Guid;
            Obj_Player apprentice = ObjManager.FindOtherPlayerInScene(apprenticeGuid);
            if (apprentice == null)
            {
                Utils.CentreNotice(4811, false);
                return;
            }
            // Distance is in world units between the two positions; 4.0 or more fails with the
            // same notice as the member not being in the scene.
            float fDistance = Vector3.Distance(ObjManager.MainPlayer.Position, apprentice.Position);
            if (fDistance >= 4.0f)
            {
                Utils.CentreNotice(4811, false);
                return;
            }
            if (MasterData.IsMyApprentice(apprenticeGuid) == false)
            {
                Utils.CentreNotice(4899, false);
                return;
            }
            string content = StrDictionary.GetClientDictionaryString("#{4891}", apprenticeName);
            MessageBoxController.OpenOKCancelBox(content, string.Empty, DoFinishMaster);
        }
    }

    /// <summary>
    /// Sends the Finish request without checking anything again, so it depends on FinishMaster's
    /// checks having passed.
    /// </summary>
    public static void DoFinishMaster()
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Finish;
        pak.SendPacket();
    }

    /// <summary>
    /// 发起收徒请求
    /// </summary>
    public static void MakeAMaster()
    {
        if (ObjManager.MainPlayer != null)
        {
            if (GlobeVar._GameConfig.m_OpenMaster <= 0)
            {
                Utils.CentreNotice(4806, false);
                return;
            }
            if (!GameManager.PlayerDataPool.IsHaveTeam())
            {
                Utils.CentreNotice(4807, false);
                return;
            }
            if (!ObjManager.MainPlayer.IsTeamLeader())
            {
                Utils.CentreNotice(4808, false);
                return;
            }
            Team team = GameManager.PlayerDataPool.TeamInfo;
            if (team.GetTeamMemberCount() != 2)
            {
                Utils.CentreNotice(4809, false);
                return;
            }
            string apprenticeName = team.GetTeamMember(1).MemberName;
            ulong apprenticeGuid = team.GetTeamMember(1).Guid;
            Obj_Player apprentice = ObjManager.FindOtherPlayerInScene(apprenticeGuid);
            if (apprentice == null)
            {
                Utils.CentreNotice(4811, false);
                return;
            }
            float fDistance = Vector3.Distance(ObjManager.MainPlayer.Position, apprentice.Position);
            if (fDistance >= 4.0f)
            {
                Utils.CentreNotice(4811, false);
                return;
            }
            // After the team and distance checks shared with FinishMaster, the player must be
            // level 70 or more, the other player level 10 or more, and at least the configured gap
            // below the player. Example: with a gap of 20 and the player at 80, a target at 61 is
            // refused and one at 60 passes.
            if (ObjManager.MainPlayer.Level < MasterData.MinMasterLevel)
            {
                Utils.CentreNotice(4812, false);
                return;
            }
            if (apprentice.Level < MasterData.MinLevelNeed)
            {
                Utils.CentreNotice(4813, false);
                return;
            }
            if (apprentice.Level > (ObjManager.MainPlayer.Level - GlobeVar._GameConfig.m_MasterAndPrenticeDifLevel))
            {
                Utils.CentreNotice(4898, false);
                return;
            }
            // The target must be on the friend list, must not already be my apprentice, and a free
            // slot must exist under the cap from GetMyMaxApprentice.
            if (GameManager.PlayerDataPool.FriendList.IsExist(apprenticeGuid) == false)
            {
                Utils.CentreNotice(4815, false);
                return;
            }

            if (MasterData.IsMyApprentice(apprenticeGuid) == true)
            {
                Utils.CentreNotice(4816, false);
                return;
            }
            if (MasterData.IsCanAddApprentice() == false)
            {
                Utils.CentreNotice(4817, false);
                return;
            }
            // Any count above zero of apprentices left today blocks a new request.
            if (MasterData.MyMasterData.m_LeaveApprenticeToday > 0)
            {
                Utils.CentreNotice(4819, false);
                return;
            }

            // 向对方发送确认收徒
            string content = StrDictionary.GetClientDictionaryString("#{4842}", apprenticeName);
            MessageBoxController.OpenOKCancelBox(content, string.Empty, DoMakeAMaster);
        }
    }

    /// <summary>
    /// Sends the Make request without checking anything again, so it depends on MakeAMaster's
    /// checks having passed.
    /// </summary>
    public static void DoMakeAMaster()
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Make;
        pak.SendPacket();
    }

    /// <summary>
    /// Used with HandleRefuseMaster as the two callbacks of the box opened when a Make notice
    /// arrives from the server.
    /// </summary>
    public static void HandleAgreeMaster()
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Agree;
        pak.SendPacket();
    }

    public static void HandleRefuseMaster()
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Refuse;
        pak.SendPacket();
    }

    /// <summary>
    /// Unlike the other requests, this one also carries a GUID, naming the player whose relation is
    /// to be broken.
    /// </summary>
    public static void BreakMaster(ulong guid)
    {
        CG_MASTER_PROCESS_PAK pak = new CG_MASTER_PROCESS_PAK();
        pak.data.Type = (int)Master_Process.Master_Process_Break;
        pak.data.Guid = guid;
        pak.SendPacket();
    }

    /// <summary>
    /// These values are sent as the packet Type and compared with incoming GC_MASTER_PROCESS types,
    /// so they must keep the same numbers on both sides.
    /// </summary>
    public enum Master_Process
    {
        Master_Process_Accept_Mission = 1,              //接收师徒任务
        Master_Process_Finish_Mission = 2,              //完成师徒任务
        Master_Process_Make = 3,                        //发起收徒
        Master_Process_Agree = 4,                       //同意收徒
        Master_Process_Refuse = 5,                      //拒绝收徒
        Master_Process_Break = 6,                       //解除师徒
        Master_Process_Abandon_Mission = 7,             //放弃师徒任务
        Master_Process_Accept_Premaster_Mission = 8,    //接受前期师徒任务
        Master_Process_Finish_Premaster_Mission = 9,    //完成前期师徒任务
        Master_Process_Abandon_Premaster_Mission = 10,  //放弃前期师徒任务
        Master_Process_Finish = 11, //出师
    }

    /// <summary>
    /// Acts only on a Make notice with non-empty Content: the content is formatted through the
    /// server dictionary and shown in a box whose two buttons send Agree or Refuse. Other types and
    /// empty content are ignored.
    /// </summary>
    public static void HandlePacket(GC_MASTER_PROCESS packet)
    {
        if (packet != null)
        {
            if (packet.Content.Length > 0)
            {
                if (packet.Type == (int)MasterData.Master_Process.Master_Process_Make)
                {
                    // 向对方发送确认收徒
                    string content = StrDictionary.GetServerDictionaryFormatString(packet.Content);
                    MessageBoxController.OpenOKCancelBox(content, string.Empty, HandleAgreeMaster, HandleRefuseMaster);
                }
            }
        }
    }

    public static void HandlePacket(GC_MASTER_SYNC packet)
    {
        if (packet != null)
        {
            // The whole object is replaced, not edited, so any slot the packet does not fill keeps
            // the constructor's sentinel. Example: a packet with one apprentice GUID leaves slots
            // 1 and 2 at ulong.MaxValue.
            MyMasterData = new MasterSelfData();
            MyMasterData.m_CurMasterPoint = packet.CurMasterPoint;
            MyMasterData.m_TotalMasterPoint = packet.TotalMasterPoint;
            MyMasterData.m_TotalApprenticeNum = packet.TotalApprenticeNum;
            // Each copy stops at the shorter of the packet list and the local array, so extra
            // server entries are dropped.
            for (int i = 0; i < packet.ApprenticeGUID.Count && i < MyMasterData.m_ApprenticeGUID.Length; ++i)
            {
                MyMasterData.m_ApprenticeGUID[i] = packet.ApprenticeGUID[i];
            }

            MyMasterData.m_LeaveApprenticeToday = packet.LeaveApprenticeToday;
            MyMasterData.m_MasterGUID = packet.MasterGUID;
            MyMasterData.m_LeaveMasterToday = packet.LeaveMasterToday;
            MyMasterData.m_FinishMasterToday = packet.FinishMasterToday;
            MyMasterData.m_MakeApprenticeToday = packet.MakeApprenticeToday;
            MyMasterData.m_MasterMissionCount = packet.MasterMissionCount;
            MyMasterData.m_PremasterMissionCount = packet.PremasterMissionCount;
            for (int i = 0; i < packet.ProApprenticeCancelTime.Count && i < MyMasterData.m_ProApprenticeCancelTime.Length; ++i)
            {
                MyMasterData.m_ProApprenticeCancelTime[i] = packet.ProApprenticeCancelTime[i];
            }
            for (int i = 0; i < packet.ApprenticeProIndex.Count && i < MyMasterData.m_ApprenticeProIndex.Length; ++i)
            {
                MyMasterData.m_ApprenticeProIndex[i] = packet.ApprenticeProIndex[i];
            }
            MyMasterData.m_bHaveProMaster = packet.IsHaveProMaster;

            // Once the data is replaced, open windows that show master values are refreshed; the
            // token exchange window refreshes only when its current exchange type is 5.
            if (CopySceneRootLogic.Instance() != null)
            {
                CopySceneRootLogic.Instance().OnCopySceneCountChange();
            }
            if (TokensExchangeWindow.Instance() != null)
            {
                if (TokensExchangeWindow.GetCurExcType() == 5)
                {
                    TokensExchangeWindow.Instance().UpdateExchangeOwnValue();
                }
            }
            if (MasterTabOfficial.Instance() != null)
            {
                MasterTabOfficial.Instance().UpdateOfficial();
            }
        }
    }

    /// <summary>
    /// 是否是前期徒弟
    /// </summary>
    public static bool IsMyProApprentice(ulong guid)
    {
        // Finds the first apprentice slot holding the GUID and reports whether its pro index falls
        // inside the cancel-time array; -1 or an out-of-range index means no, and so does a GUID
        // that is not found.
        for (int i = 0; i < MasterData.MyMasterData.m_ApprenticeGUID.Length; ++i)
        {
            if (MyMasterData.m_ApprenticeGUID[i] == guid &&
                i < MyMasterData.m_ApprenticeProIndex.Length)
            {
                return (MasterData.MyMasterData.m_ApprenticeProIndex[i] >= 0
                    && MasterData.MyMasterData.m_ApprenticeProIndex[i] < MasterData.MyMasterData.m_ProApprenticeCancelTime.Length);
            }
        }
        return false;
    }

    /// <summary>
    /// 添加前期徒弟
    /// </summary>
    public static void HandlePacket(GC_MASTER_PROAPPRENTICE_ADD pak)
    {
        // Stores the server's pro index on the first slot holding the GUID and refreshes the pro
        // window; a GUID in no slot changes nothing.
        for (int i = 0; i < MasterData.MyMasterData.m_ApprenticeGUID.Length; ++i)
        {
            if (MyMasterData.m_ApprenticeGUID[i] == pak.ApprenticeGuid &&
                i < MyMasterData.m_ApprenticeProIndex.Length)
            {
                MyMasterData.m_ApprenticeProIndex[i] = pak.ProIndex;
                if (MasterProWindow.Instance() != null)
                {
                    MasterProWindow.Instance().HandleProApprenticeAdd();
                }
                break;
            }
        }
    }

    /// <summary>
    /// 离派前期徒弟
    /// </summary>
    public static void HandlePacket(GC_MASTER_PROAPPRENTICE_CANCEL pak)
    {
        for (int i = 0; i < MasterData.MyMasterData.m_ApprenticeGUID.Length; ++i)
        {
            if (MyMasterData.m_ApprenticeGUID[i] == pak.ApprenticeGuid &&
                i < MyMasterData.m_ApprenticeProIndex.Length)
            {
                // The index is read before it is reset to -1 below, so the cancel time can be
                // stored in the pro slot the apprentice used. Example: index 2 stores CancelTime
                // in m_ProApprenticeCancelTime[2] and the apprentice's link becomes -1.
                int index = MyMasterData.m_ApprenticeProIndex[i];
                if (index >= 0 &&
                    index < MyMasterData.m_ProApprenticeCancelTime.Length)
                {
                    MyMasterData.m_ProApprenticeCancelTime[index] = pak.CancelTime;
                }
                MyMasterData.m_ApprenticeProIndex[i] = -1;
                if (MasterProWindow.Instance() != null)
                {
                    MasterProWindow.Instance().HandleProApprenticeCancel();
                }
                break;
            }
        }
    }

    /// <summary>
    /// 拥有前期师父
    /// </summary>
    public static void HandlePacket(GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN pak)
    {
        // Only the flag changes here; the matching cancel handler below sets it back to false.
        MasterData.MyMasterData.m_bHaveProMaster = true;
        if (MasterTabOfficial.Instance() != null)
        {
            MasterTabOfficial.Instance().HandleProApprenticeAddToAppren();
        }
    }

    /// <summary>
    /// 离派前期徒弟
    /// </summary>
    public static void HandlePacket(GC_MASTER_PROAPPRENTICE_CANCEL_TOAPPREN pak)
    {
        MasterData.MyMasterData.m_bHaveProMaster = false;
        if (MasterTabOfficial.Instance() != null)
        {
            MasterTabOfficial.Instance().HandleProApprenticeCancelToAppren();
        }
    }

    /// <summary>
    /// 前期徒弟离派CD结束
    /// </summary>
    public static void HandlePacket(GC_MASTER_PROAPPRENTICE_CDOVER pak)
    {
        // An out-of-range TimeIndex is ignored; a valid one puts its slot back to -1, the empty
        // value set by the constructor, before the pro window refreshes.
        if (pak.TimeIndex < 0 ||
            pak.TimeIndex >= MasterData.MyMasterData.m_ProApprenticeCancelTime.Length)
        {
            return;
        }
        MasterData.MyMasterData.m_ProApprenticeCancelTime[pak.TimeIndex] = -1;
        if (MasterProWindow.Instance() != null)
        {
            MasterProWindow.Instance().HandleProApprenticeCDOver();
        }
    }
}
