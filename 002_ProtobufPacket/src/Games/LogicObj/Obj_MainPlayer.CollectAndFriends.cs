/*
 * Handles the main player's live-show presents and barrage messages, resource collection and
 * fishing, and the friend, blacklist, recent contact and personal space traffic with the server.
 * Requests are checked against the game config, the tables and PlayerDataPool, then sent as CG_
 * packets, often only after a confirm box or progress bar calls back into a second method.
 * PickUpCollect, StartFishing, their completion callbacks and BreakCollect share the collection
 * state: m_nCollectObjId, mCurCollectType, IsCollecting, IsHandFish and the two cooldown
 * timestamps. Fishing needs CheckIsCanFishing before StartFishing, because CheckIsCanFishing is
 * where the table row ID gets stored. Incoming packets are turned into Relation objects that
 * update the friend or recent contact lists and refresh whichever panels are open.
 */
using UnityEngine;
using System;
using Games.GlobeDefine;
using Games.Item;
using Games.Mission;
using ProtobufPacket;

namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_Player
    {
        /// <summary>
        /// Checks the present request locally and, for table types 0 and 1, opens a confirm box
        /// whose OK callback sends the request. The table ID is kept in _liveShowPresentTableID
        /// because the callback takes no arguments. Any other Type value opens no box, although the
        /// ID has already been stored by then.
        /// </summary>
        public void ReqSendPresent(int nPresentTableID)
        {
            // When the feature flag is off, a notice is shown and the method stops before the room
            // or table checks.
            if (!GlobeVar._GameConfig.m_bLiveShowPresentOpen)
            {
                Utils.CentreNotice(3762);
                return;
            }

            // Without room info there is no show to present to, so the method returns without a
            // notice.
            if (GameManager.PlayerDataPool.m_LiveShowRoomInfo == null)
            {
                return;
            }
            //只有玩家才能打赏
            if (GameManager.PlayerDataPool.IsLiveShowHost())
            {
                return;
            }

            // A missing table row ends the request silently, the same as the room and host checks
            // above.
            Games.Table.Tab_LiveShowPresent presentInfo = Games.Table.TableManager.GetLiveShowPresentByID(nPresentTableID, 0);
            if (null == presentInfo)
            {
                return;
            }
             
            // This is stored before the box opens so MsgReqLiveShowPresentOK can read it when OK
            // is clicked. A second request made before confirming overwrites it, and an earlier
            // box still open would then send the newer ID.
            _liveShowPresentTableID = nPresentTableID;

            //指定赠送元宝个数
            if (presentInfo.Type == 0)
            {
                // Both branches format Num and YuanBao into a dictionary string. Only the string
                // key differs between Type 0 and Type 1.
                MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{3394}", presentInfo.Num, presentInfo.YuanBao), string.Empty, new MessageBoxController.OnOKClick(MsgReqLiveShowPresentOK));
            }
            //任意元宝个数
            else if (presentInfo.Type == 1)
            {
                MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{3395}", presentInfo.Num, presentInfo.YuanBao), string.Empty, new MessageBoxController.OnOKClick(MsgReqLiveShowPresentOK));
            }
        }

        /// <summary>
        /// This runs later, from the confirm box, so it repeats the table, room and host checks
        /// before it sends the stored presentID. It does not check the config flag again.
        /// </summary>
        void MsgReqLiveShowPresentOK()
        {
            Games.Table.Tab_LiveShowPresent presentInfo = Games.Table.TableManager.GetLiveShowPresentByID(_liveShowPresentTableID, 0);
            if (null == presentInfo)
            {
                return;
            }

            if (GameManager.PlayerDataPool.m_LiveShowRoomInfo == null)
            {
                return;
            }
            //主播不能打赏
            if (GameManager.PlayerDataPool.IsLiveShowHost())
            {
                return;
            }

            CG_LIVESHOW_PRESENT_PAK packet = new CG_LIVESHOW_PRESENT_PAK();
            packet.data.presentID = _liveShowPresentTableID;
            packet.SendPacket();
        }


        //发送弹幕
        public void SendBarrage(string szContent, BARRAGE_TYPE type)
        {
            // Values are accepted only strictly between INVALID and MAX, so both boundary values
            // themselves are refused.
            if (type <= BARRAGE_TYPE.INVALID || type >= BARRAGE_TYPE.MAX)
            {
                return;
            }
            //限制.byte字符
            int length = Utils.GetUIStringProbableLength(szContent);
            // Content whose probable UI length is 32 or more is dropped without a notice, so 31 is
            // the largest length that gets through.
            if(length >= 32)
            {
                return;
            }

            // The type goes out as its int value, and szContent is sent exactly as given, with no
            // ChatFilter pass as the personal chat sends have.
            CG_BARRAGE_SEND_PAK packet = new CG_BARRAGE_SEND_PAK();
            packet.data.content = szContent;
            packet.data.type = (int)type;
            packet.SendPacket();
        }

        /// <summary>
        /// This wraps m_bIsCollecting. PickUpCollect and StartFishing set it, and BreakCollect
        /// tests it to decide whether there is anything to cancel, then clears it.
        /// </summary>
        public bool IsCollecting
        {
            set { m_bIsCollecting = value; }
            get { return m_bIsCollecting; }
        }

        /// <summary>
        /// During box and live collection this holds a server object ID, but during fishing it
        /// holds a Tab_Collect row ID. RealPickUp, RealFish and BreakCollect reset it to -1.
        /// </summary>
        public int CollectObjId
        {
            set { m_nCollectObjId = value; }
            get { return m_nCollectObjId; }
        }

        /// <summary>
        /// RealFish sends this as isManual. StartFishing clears it when a cast begins, and RealFish
        /// and BreakCollect clear it afterwards, so it only reads true if it is set while the fish
        /// progress runs.
        /// </summary>
        public bool IsHandFish
        {
            set { m_bIsHandFish = value; }
            get { return m_bIsHandFish; }
        }

        /// <summary>
        /// Checks a box-type object in this order: table row, mission, distance, team follow,
        /// interaction. Only the distance, team-follow and interaction failures show a notice; a
        /// missing row or a mission mismatch returns false quietly.
        /// </summary>
        bool CheckBoxCollect(Obj_Collect objCollect)
        {
            Games.Table.Tab_CollectBox tab = Games.Table.TableManager.GetCollectBoxByID(objCollect.CollectId, 0);
            if (null == tab) { return false; }

            // A MissonId of -1 means the box has no mission tie. Otherwise the player must hold
            // the mission, and it must not be completed yet.
            if (tab.MissonId != -1)
            {
                if (!MissionManager.IsHaveMis(tab.MissonId))
                {
                    return false;
                }

                if (MissionManager.GetMisState(tab.MissonId) == MISSTATE.MISSTATE_COMPLETED)
                {
                    return false;
                }
            }

            // 距离不够
            if (tab.Radius < Vector3.Distance(objCollect.Position, this.transform.position))
            {
                // The check fails only when the distance exceeds Radius, so standing exactly at
                // Radius passes. For example, with Radius 3 a distance of 3.0 is accepted and 3.1
                // is refused.
                Utils.CentreNotice("#{1164}");
                return false;
            }

            // Team follow and IsInteracting fail with the same notice string.
            if (GameManager.PlayerDataPool.IsInTeamFollow)
            {
                Utils.CentreNotice("#{5278}");
                return false;
            }

            if (IsInteracting())
            {
                Utils.CentreNotice("#{5278}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks herb- and mine-style objects and, as a side effect, stores tab.CollectType in
        /// mCurCollectType, which PickUpCollect then reads to pick the timer, sound and message.
        /// The 5-second cooldown is measured from mLastCollectTime, which PickUpCollect sets only
        /// for herbs and mines.
        /// </summary>
        bool CheckLiveCollect(Obj_Collect objCollect)
        {
            // The config flag is tested before the null check, so with the feature off even a null
            // object produces the notice.
            if (!GlobeVar._GameConfig.m_bOpenLiveSkill)
            {
                Utils.CentreNotice(4429);
                return false;
            }

            if (objCollect == null)
            {
                return false;
            }

            // If a pick starts at 12.0, another is blocked until 17.0. When BreakCollect has reset
            // mLastCollectTime to 0, the check passes once Time.time reaches 5.
            if (Time.time - mLastCollectTime < 5f)
            {
                Utils.CentreNotice("#{1632}");
                return false;
            }

            Games.Table.Tab_Collect tab = Games.Table.TableManager.GetCollectByID(objCollect.CollectId, 0);
            if (null == tab) { return false; }

            // 距离不够
            if (tab.Radius < Vector3.Distance(objCollect.Position, this.transform.position))
            {
                Utils.CentreNotice("#{1164}");
                return false;
            }

            if (GameManager.PlayerDataPool.IsInTeamFollow)
            {
                Utils.CentreNotice("#{5278}");
                return false;
            }

            if (IsInteracting())
            {
                Utils.CentreNotice("#{5278}");
                return false;
            }

            // This is assigned before the range check, so mCurCollectType can hold an out-of-range
            // value when the method returns false. The range check keeps the CollectSkills index
            // below within bounds.
            mCurCollectType = tab.CollectType;
            if (mCurCollectType < 0 || mCurCollectType >= GameManager.PlayerDataPool.CollectSkills.Length)
            {
                return false;
            }

            // 未学
            if (GameManager.PlayerDataPool.CollectSkills[mCurCollectType].mLevel == 0)
            {
                // Level 0 is tested before the level comparison, so an unlearned skill gets its
                // own notice rather than the level notice.
                Utils.CentreNotice("#{1501}");
                return false;
            }

            // 等级不够
            if (GameManager.PlayerDataPool.CollectSkills[mCurCollectType].mLevel < tab.Level)
            {
                // Only collect types 0 and 1 have a level notice; any other type fails here
                // without a message.
                switch (mCurCollectType)
                {
                    case 0:
                        Utils.CentreNotice("#{1137}");
                        break;

                    case 1:
                        Utils.CentreNotice("#{1141}");
                        break;

                    default:
                        break;
                }
                return false;
            }

            // Stamina must be at least CostTimes. For example, 4 stamina against a cost of 5
            // fails.
            if (GameManager.PlayerDataPool.CurStamina < tab.CostTimes)
            {
                Utils.CentreNotice("#{4161}");
                return false;
            }

            // For mine objects, only an object whose OwnerGuid matches this player's GUID can be
            // collected.
            if (mCurCollectType == (int)COLLECT_TYPE.COLLECT_TYPE_MINE)
            {
                if (objCollect.OwnerGuid != this.GUID)
                {
                    Utils.CentreNotice("#{1138}");
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Entry point for collecting a clicked object. It routes by object type to a check,
        /// cancels any running collection if the check fails, then sets the collecting state,
        /// animation and sound and opens a progress bar with RealPickUp as its callback. The
        /// object's ServerID is saved in m_nCollectObjId for that callback.
        /// </summary>
        public void PickUpCollect(Obj_Collect objCollect)
        {
            if (objCollect == null)
            {
                return;
            }
            if (objCollect.Type == (int)COLLECT_OBJ_TYPE.COLLECT_OBJ_BOX)
            {
                if (!CheckBoxCollect(objCollect))
                {
                    // BreakCollect acts only when IsCollecting is already true. A failed check
                    // therefore closes a collection that is still running and otherwise does
                    // nothing.
                    BreakCollect();
                    return;
                }
                // CheckBoxCollect does not set mCurCollectType, so it is forced to the box type
                // here. Live collections keep the value that CheckLiveCollect stored.
                mCurCollectType = (int)COLLECT_TYPE.COLLECT_TYPE_BOX;
            }
            else
            {
                if (!CheckLiveCollect(objCollect))
                {
                    BreakCollect();
                    return;
                }
            }

            if (GameManager.PlayerDataPool.IsOpenAutoCombat && FunctionButtonController.Instance() != null)
            {
                FunctionButtonController.Instance().OnClickStopAutoFight();
            }

            // 播放采集动作
            string strMessage = string.Empty;
            // The timer stays 0 and soundId stays -1 if mCurCollectType matches none of the three
            // branches below.
            float timer = 0f;
            int soundId = -1;
            // Herbs (5 s) and mines (3 s) stamp mLastCollectTime for the cooldown in
            // CheckLiveCollect. Boxes do not, so box collections have no cooldown and play no
            // sound.
            if (mCurCollectType == (int)COLLECT_TYPE.COLLECT_TYPE_HERBS)
            {
                strMessage = StrDictionary.GetClientDictionaryString("#{3990}");
                mLastCollectTime = Time.time;
                timer = 5f;
                soundId = (int)CLIENT_SOUND.PLANT_EN;
            }
            else if (mCurCollectType == (int)COLLECT_TYPE.COLLECT_TYPE_MINE)
            {
                strMessage = StrDictionary.GetClientDictionaryString("#{3991}");
                mLastCollectTime = Time.time;
                timer = 3f;
                soundId = (int)CLIENT_SOUND.MINE_EN;
            }
            else if (mCurCollectType == (int)COLLECT_TYPE.COLLECT_TYPE_BOX)
            {
                Games.Table.Tab_CollectBox tab = Games.Table.TableManager.GetCollectBoxByID(objCollect.CollectId, 0);
                // The box message comes from the table's ProgressMsg when it is set; otherwise the
                // bar shows an empty message.
                if (tab != null && tab.ProgressMsg != string.Empty)
                {
                    strMessage = StrDictionary.GetClientDictionaryString(tab.ProgressMsg);
                }
                timer = 5f;
            }
            // This is set only after every check above has passed, so the BreakCollect calls above
            // can only close a collection that was already running.
            IsCollecting = true;
            // Records the server ID so that RealPickUp sends the object that was checked here.
            m_nCollectObjId = objCollect.ServerID;
            FaceTo(objCollect.Position);

            // The pick animation plays only when the player is not mounted. RealPickUp and
            // BreakCollect apply the same mount test before stopping the animation.
            if (!IsOnMount())
            {
                if (AnimLogic != null)
                {
                    AnimLogic.Play((int)ACTION_ID.PICK);
                }
            }

            // A running skill is stopped locally, and a CG_BREAKCURSKILL_PAK tells the server as
            // well.
            if (m_SkillLogic != null && m_SkillLogic.IsUsingSkill)
            {
                m_SkillLogic.BreakCurSkill();

                CG_BREAKCURSKILL_PAK packet = new CG_BREAKCURSKILL_PAK();
                packet.SendPacket();
            }
            // 播放采集音效
            if (soundId != -1 &&  GameManager.SoundManager != null)
            {
                GameManager.SoundManager.PlaySoundEffect(soundId);
            }

            // RealPickUp is passed as the completion callback. BreakCollect can close this bar
            // early through PickItemProgressController.Instance().CloseProgress.
            PickItemProgressController.Show(timer, 0, RealPickUp, strMessage);
        }

        /// <summary>
        /// Completion callback of the pick progress bar: sends the saved object ID and collect
        /// type, then clears the ID. It leaves IsCollecting true, and it stops the animation only
        /// for mine and box types.
        /// </summary>
        void RealPickUp()
        {
            CG_ASK_COLLECT_PAK packet = new CG_ASK_COLLECT_PAK();
            packet.data.objId = m_nCollectObjId;
            packet.data.coltype = mCurCollectType;
            packet.SendPacket();

            // The ID is cleared right after sending; it is needed only for this one packet.
            m_nCollectObjId = -1;
            if (mCurCollectType == (int)COLLECT_TYPE.COLLECT_TYPE_MINE ||
                mCurCollectType == (int)COLLECT_TYPE.COLLECT_TYPE_BOX)
            {
                if (!this.IsOnMount())
                {
                    m_AnimLogic.Stop();
                }
            }
        }

        /// <summary>
        /// Cancels whatever collection is running and resets the shared collect state, and does
        /// nothing when IsCollecting is false. A type value of 2 takes the fish-progress path;
        /// every other type closes the pick progress bar and stops a collect sound.
        /// </summary>
        public void BreakCollect()
        {
            if (IsCollecting)
            {
                if (mCurCollectType == 2)
                {
                    if (FishProgress.Instance() != null)
                        FishProgress.Instance().CloseFishProgress();
                }
                else
                {
                    if (PickItemProgressController.Instance() != null)
                        PickItemProgressController.Instance().CloseProgress();

                    if (GameManager.SoundManager != null)
                    {
                        // Type 0 stops PLANT_EN and type 1 stops MINE_EN, which are the two
                        // effects PickUpCollect can start.
                        if (mCurCollectType == 0)
                        {
                            GameManager.SoundManager.StopSoundEffect((int)CLIENT_SOUND.PLANT_EN);
                        }
                        else if (mCurCollectType == 1)
                        {
                            GameManager.SoundManager.StopSoundEffect((int)CLIENT_SOUND.MINE_EN);
                        }
                    }
                }

                m_nCollectObjId = -1;
                IsCollecting = false;
                IsHandFish = false;
                // Zeroing both timestamps removes the collect and fish cooldowns, so a cancelled
                // attempt can be retried at once.
                mLastCollectTime = 0f;
                mLastFishTime = 0f;
                if (!this.IsOnMount())
                {
                    if (this.AnimLogic != null)
                    {
                        m_AnimLogic.Stop();
                    }
                }
            }
        }

        /// <summary>
        /// First step of fishing. It confirms the fish skill is learned and that fishid names a
        /// fish-type Tab_Collect row, then stores fishid in m_nCollectObjId and opens the fishing
        /// start UI, and StartFishing later reads that ID. Every failure here returns without a
        /// notice.
        /// </summary>
        public void CheckIsCanFishing(int fishid)
        {
            int nCollectType = (int)COLLECT_TYPE.COLLECT_TYPE_FISH;

            // 未学
            if (GameManager.PlayerDataPool.CollectSkills[nCollectType].mLevel == 0)
            {
                return;
            }

            // The row must exist and be a fish-type row. The skill check above uses the fish type
            // directly, because no row is known at that point.
            Games.Table.Tab_Collect tab = Games.Table.TableManager.GetCollectByID(fishid, 0);
            if (null == tab) { return; }

            if (nCollectType != tab.CollectType)
            {
                return;
            }

            // Here m_nCollectObjId holds a table row ID, not a server object ID, and both
            // StartFishing and RealFish rely on that.
            m_nCollectObjId = fishid;
            UIManager.ShowUI(UIInfo.FishingStart);
        }

        /// <summary>
        /// Checks the cast against the row saved by CheckIsCanFishing, then shows a 10-second fish
        /// progress whose completion calls RealFish. Failures on row, distance, stamina and level
        /// call BreakCollect, while the cooldown and interaction failures only show a notice and
        /// leave the state as it was.
        /// </summary>
        public void StartFishing()
        {
            // If no row is found for the stored ID, for instance after the ID was reset to -1,
            // collection is cancelled.
            Games.Table.Tab_Collect tab = Games.Table.TableManager.GetCollectByID(m_nCollectObjId, 0);
            if (null == tab)
            {
                BreakCollect();
                return;
            }

            // A zero mLastFishTime means there was no earlier cast. Otherwise a new cast within 2
            // seconds is refused; for example, a cast at 30.0 blocks the next one until 32.0.
            if(mLastFishTime > 0.0f && (Time.time - mLastFishTime) < 2.0f)
            {
                Utils.CentreNotice("#{1632}");
                return;
            }

            // The target point uses the player's own y, so the distance is measured only across x
            // and z. For example, PosX 10 and PosZ 0 with the player at (13, 5, 4) gives distance
            // 5.
            Vector3 vecColl = new Vector3(tab.PosX, transform.position.y, tab.PosZ);
            if (tab.Radius < Vector3.Distance(vecColl, this.transform.position))
            {
                Utils.CentreNotice("#{1164}");
                BreakCollect();
                return;
            }

            if (GameManager.PlayerDataPool.CurStamina < tab.CostTimes)
            {
                Utils.CentreNotice("#{1176}");
                BreakCollect();
                return;
            }

            // The type is set here because CheckIsCanFishing never stores it, and the level check
            // below indexes CollectSkills with it.
            mCurCollectType = (int)COLLECT_TYPE.COLLECT_TYPE_FISH;
            if (GameManager.PlayerDataPool.CollectSkills[mCurCollectType].mLevel < tab.Level)
            {
                Utils.CentreNotice("#{1179}");
                BreakCollect();
                return;
            }

            if (IsInteracting())
            {
                Utils.CentreNotice("#{5278}");
                return;
            }

            IsCollecting = true;
            IsHandFish = false;

            // The timestamp is taken when the cast starts, so the 2-second gap counts from the
            // previous StartFishing, not from its result.
            mLastFishTime = Time.time;

            if (!this.IsOnMount())
            {
                if (AnimLogic != null)
                {
                    AnimLogic.Play((int)ACTION_ID.PICK);
                }
            }

            // 自动战斗时结束自动战斗
            if (GameManager.PlayerDataPool.IsOpenAutoCombat && FunctionButtonController.Instance() != null)
            {
                FunctionButtonController.Instance().OnClickStopAutoFight();
            }

            // FishProgress runs for 10 seconds and then calls RealFish. BreakCollect closes it
            // through FishProgress.Instance().CloseFishProgress.
            FishProgress.Show(10f, RealFish);
        }

        /// <summary>
        /// Plays the fishing sound, sends the row ID with the manual flag, then clears both.
        /// IsCollecting stays true afterwards; only BreakCollect clears it.
        /// </summary>
        void RealFish()
        {
            if (GameManager.SoundManager != null)
            {
                GameManager.SoundManager.PlaySoundEffect((int)CLIENT_SOUND.FISHING);
            }

            CG_ASK_FISHING_PAK packet = new CG_ASK_FISHING_PAK();
            packet.data.isManual = IsHandFish ? 1 : 0;
            packet.data.collectId = m_nCollectObjId;
            packet.SendPacket();
            m_nCollectObjId = -1;
            IsHandFish = false;
        }

        /// <summary>
        /// 设置组队鸿福排行榜打开个人空间时 指示队伍成员数量
        /// </summary>
        /// <returns>The out side show space panel team nu.</returns>
        public int GetoutsideShowSpacePanelTeamNum()
        {
            return m_outsideShowSpacePanelTeamNum;
        }

        /// <summary>
        /// 组队鸿福排行榜打开个人空间时 指示 组队鸿福排行榜中对象是否是队长 isTeamLeaderExceptMainPlayer = true时，该对象非主玩家是队长
        /// </summary>
        /// <returns>The out side show space panel is team leader.</returns>
        public bool GetoutsideShowSpacePanelIsTeamLeader()
        {
            return m_outsideShowSpacePanelIsTeamLeader;
        }

        /// <summary>
        /// Sends the delete for m_ReqDelRelationGuid, which ReqDelFriend sets, either directly or
        /// from the confirm box's OK. The local entry is not removed here; its DelfriendTime is set
        /// to 259200 before the packet goes out.
        /// </summary>
        void MsgBoxReqDelFriendOK()
        {
            //发送消息给服务端
            if (m_ReqDelRelationGuid == ulong.MaxValue)
            {
                return;
            }

            //存在判断在这里作为安全层保护
            if (!GameManager.PlayerDataPool.FriendList.RelationDataList.ContainsKey(m_ReqDelRelationGuid))
            {
                return;
            }

            //已删除不影响24小时之后的恢复好友
            Relation relationinfo = GameManager.PlayerDataPool.FriendList.RelationDataList[m_ReqDelRelationGuid];
            if (relationinfo != null)
            {
                // The value is written on the cached Relation object itself. ReqCancleDelFriend
                // sets it back to 0.
                relationinfo.DelfriendTime = 259200;
            }
   
            CG_DELFRIEND_PAK packet = new CG_DELFRIEND_PAK();
            packet.data.guid = m_ReqDelRelationGuid;
            packet.data.delType = (int)DelFriendType.DELFRIEND_NORMALPLAYER_TYPE;
            packet.SendPacket();

            // 在最近联系人表中进行删除
            if (GameManager.PlayerDataPool.RecentContactList != null)
            {
                // A recent contact entry for the same GUID is also removed, through
                // ReqDelRecentContact, which sends its own packet.
                if (GameManager.PlayerDataPool.RecentContactList.IsExist(m_ReqDelRelationGuid))
                {
                    ReqDelRecentContact(m_ReqDelRelationGuid);
                }
            }

            // This uses the same 800 threshold as ReqDelFriend, so only friends who got the
            // confirm box see the follow-up box here.
            if (GameManager.PlayerDataPool.FriendList.RelationDataList[m_ReqDelRelationGuid].RelationPoint >= 800)
            {
                MessageBoxController.OpenOKBox(StrDictionary.GetClientDictionaryString("#{236}"));
                DoChangeInfosInPanels(relationinfo, -1);
            }
        }

        /// <summary>
        /// 请求添加朋友
        /// </summary>
        /// <param name="guid">要添加朋友的Guid</param>
        public void ReqAddFriend(ulong guid, AddFrienType addtype = AddFrienType.RETTYPE_TRYADD, int guardCode = 0, string addfrdMsg = "")
        {
            // ulong.MaxValue serves as the no-player value in this file's friend and contact
            // requests and is rejected before anything else.
            if (guid == ulong.MaxValue)
            {
                return;
            }

            //不能添加自己为好友
            if (ObjManager.MainPlayer != null && guid == ObjManager.MainPlayer.GUID)
            {
                return;
            }

            //通知服务器
            if (GameManager.PlayerDataPool.FriendList.GetRelationNum() >= 99)
            {
                // The request is refused once the relation count reaches 99; at 98 it still goes
                // out.
                Utils.CentreNotice(229);
                return;
            }

            //添加好友 好友关系存在不允许继续添加 并给予提示 
            if (addtype == AddFrienType.RETTYPE_TRYADD && GameManager.PlayerDataPool.FriendList.IsExist(guid))
            {
                // Only the TRYADD type is blocked for an existing friend. Other add types skip
                // this check and are sent even when the relation already exists.
                Utils.CentreNotice(107);
                return;
            }

            CG_ADDFRIEND_PAK packet = new CG_ADDFRIEND_PAK();
            if(null != packet)
            {
                // guardCode and addfrdMsg are sent as given; their defaults are 0 and an empty
                // message.
                packet.data.guid = guid;
                packet.data.realAddFrienType = (int)addtype;
                packet.data.checkSignCode = guardCode; 
                packet.data.addfriendmsg = addfrdMsg;
                packet.SendPacket();
            }
        }

        /// <summary>
        ///  弹出输入请求添加好友的signs 窗口
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="addtype"></param>
        public void PopEditAddFriendMsgLogic(ulong guid, AddFrienType addtype = AddFrienType.RETTYPE_TRYADD)
        {
            // The guid travels through ShowUI as the param that OnAddFrdMsgEditPanelLoaded
            // unboxes.
            UIManager.ShowUI(UIInfo.AddFrdMsgEidtPanel, OnAddFrdMsgEditPanelLoaded, guid);
        }

        /// <summary>
        /// Load callback for the edit panel. param must be a boxed ulong, because the cast throws
        /// for any other type. Nothing happens when the load fails or the logic instance is absent.
        /// </summary>
        public void OnAddFrdMsgEditPanelLoaded(bool bSuccess, System.Object param)
        {
            if (bSuccess)
            {
                ulong guid = (ulong)param;
                if (AddFriendMsgEditLogic.Instance() != null)
                {
                    AddFriendMsgEditLogic.Instance().ShowEditPanel(guid);
                }
            }
        }

        //PacketFunc C<->S

        /// <summary>
        /// 请求删除朋友
        /// </summary>
        /// <param name="guid">要删除朋友的Guid</param>
        public void ReqDelFriend(ulong guid)
        {
            // The checks run in this order: sentinel, existence in the friend list, master or
            // apprentice rules, then the confirmation choice.
            if (guid == ulong.MaxValue)
            {
                return;
            }

            //好友关系不存在不允许继续删除 并给予提示 
            if (!GameManager.PlayerDataPool.FriendList.RelationDataList.ContainsKey(guid))
            {
                return;
            }

            //满足70级开放师徒联系功能
            if (MasterData.IsMyMaster(guid) && this.Level < 70)
            {
                // A master can be removed only from level 70 up, and an apprentice cannot be
                // removed through this method at all.
                Utils.CentreNotice("#{4831}");
                return;
            }

            if (MasterData.IsMyApprentice(guid))
            {
                Utils.CentreNotice("#{4832}");
                return;
            }

            // Saved for MsgBoxReqDelFriendOK, which takes no arguments and reads this field
            // whether it runs now or later from the box.
            m_ReqDelRelationGuid = guid;
            // At 800 or more relation points the player is asked to confirm first; below that the
            // delete runs immediately, so 799 points deletes without a box.
            if (GameManager.PlayerDataPool.FriendList.RelationDataList[guid].RelationPoint >= 800)
            {
                MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{235}"), string.Empty, MsgBoxReqDelFriendOK);
            }
            else
            {
                MsgBoxReqDelFriendOK();
            }
        }

        /// <summary>
        /// 请求添加黑名单
        /// </summary>
        /// <param name="relationinfo">The relationinfo.</param>
        public void ReqAddBlack(Relation relationinfo)
        {
            // Copies the relation's display fields into the blacklist packet.
            if (relationinfo == null) return;

            if (relationinfo.Guid == ulong.MaxValue)
            {
                return;
            }

            CG_ADDBLACKLIST_PAK packet = new CG_ADDBLACKLIST_PAK();
            packet.data.guid = relationinfo.Guid;
            packet.data.Name = relationinfo.Name;
            packet.data.Prof = relationinfo.Profession;
            packet.data.Combat = relationinfo.CombatNum;
            packet.data.State = relationinfo.State;
            // Time.time is seconds since the game started, truncated here to a whole number, not a
            // wall-clock time.
            packet.data.TimeInfo = (UInt32)Time.time;
            packet.data.PlayerSex = relationinfo.FriendSex;
            packet.data.LittleHeadPicName = relationinfo.PersonalLHPUrl;
            packet.data.Viplevel = relationinfo.VipLevel;
            packet.SendPacket();
        }

        /// <summary>
        /// 请求删除黑名单
        /// </summary>
        /// <param name="guid">The GUID.</param>
        public void ReqDelBlack(ulong guid)
        {
            if (guid == ulong.MaxValue)
            {
                return;
            }

            CG_DELBLACKLIST_PAK packet = new CG_DELBLACKLIST_PAK();
            packet.data.guid = guid;
            packet.SendPacket();
        }

        /// <summary>
        /// 请求删除最近联系人
        /// </summary>
        /// <param name="guid">The GUID.</param>
        public void ReqDelRecentContact(ulong guid)
        {
            if (guid == ulong.MaxValue)
            {
                return;
            }

            CG_DELRECENTCONTACTLIST_PAK packet = new CG_DELRECENTCONTACTLIST_PAK();
            packet.data.Guid = guid;
            packet.SendPacket();
        }

        /// <summary>
        /// 请求添加最近联系人
        /// </summary>
        /// <param name="guid">The GUID.</param>
        public void ReqAddRecentContact(ulong guid)
        {
            if (guid == ulong.MaxValue)
            {
                return;
            }

            CG_ADDRECENTCONTACTLIST_PAK packet = new CG_ADDRECENTCONTACTLIST_PAK();
            packet.data.guid = guid;
            packet.SendPacket();
        }

        /// <summary>
        /// Builds a Relation from the server's add-friend packet, then acts on addType. A guard
        /// check queues an application, an add or a guarded add stores the friend, and the two
        /// failure kinds show notices. Unknown addType values do nothing.
        /// </summary>
        public void DealWithAddFriend(GC_ADDFRIEND packet)
        {
            Relation relationInfo = new Relation();
            relationInfo.Guid = packet.guid;
            relationInfo.Level = packet.Level;
            relationInfo.Name = packet.Name;
            relationInfo.Profession = packet.Prof;
            relationInfo.CombatNum = packet.Combat;
            relationInfo.State = packet.State;
            relationInfo.TimeInfo = packet.TimeInfo;
            relationInfo.RelationPoint = (uint)packet.RelationPoint;
            relationInfo.PernalSign = packet.TextSign;
            relationInfo.PersonalLHPUrl = packet.LittleHeadPicName;
            relationInfo.LargePersonalHPUrl = packet.LargeHeadPicName;
            relationInfo.VoiceSignUrl = packet.VoiceSignName;
            relationInfo.FriendBirthday = packet.Birthday;
            relationInfo.FriendSex = packet.Sex;
            relationInfo.FriendLocation = packet.PersonalLocation;
            relationInfo.VipLevel = packet.Viplevel;
            relationInfo.DelfriendTime = packet.DelFriendTime;

            relationInfo.m_AvatarInfo.BodyId = packet.BodyId;
            relationInfo.m_AvatarInfo.FaceId = packet.FaceId;
            relationInfo.m_AvatarInfo.HairId = packet.HairId;
            relationInfo.m_AvatarInfo.WeaponId = packet.WeaponId;
            relationInfo.m_AvatarInfo.TalismanId = packet.TalismanId;
            relationInfo.m_AvatarInfo.PlayerSex = packet.PlayerSex;
            relationInfo.m_AvatarInfo.WeaponRefineVisual = packet.WeaponRefineVisual;
            relationInfo.MediumPersonalHPUrl = packet.MediumHeadPicName;
            relationInfo.LoverName = packet.loverName;
            relationInfo.LoverGuid = packet.loverGuid;
            relationInfo.MasterMissionCount = packet.MasterMissionCount;

            switch ((ReturnAddFriend)packet.addType)
            {
                case ReturnAddFriend.RETTYPE_GUARDCHECK:
                    {
                        string addfrdMsg = string.Empty;
                        // addfriendmsg is read only when the packet marks it present; otherwise
                        // the application gets an empty message.
                        if (packet.has_addfriendmsg)
                            addfrdMsg = packet.addfriendmsg;

                        ApplyAddFriendMsgManager.AddApplyInfo(relationInfo, packet.checkSignCode, addfrdMsg);
                        break;
                    }
                case ReturnAddFriend.RETTYPE_ADD:
                    {
                        // If AddRelation returns false, the red dot, the notice and the
                        // application cleanup are all skipped, so an add that fails locally makes
                        // no sound.
                        if (GameManager.PlayerDataPool.FriendList.AddRelation(relationInfo))
                        {
                            bool isListChange = false;
                            if (RelationController.Instance() != null)
                            {
                                isListChange = RelationController.Instance().NeedToUpdateRelationList();
                            }
                            else
                            {
                                isListChange = true;
                            }

                            //设置是否有新朋友在线的红点标记
                            GameManager.PlayerDataPool.MarkNewFriendRedPiont = true;

                            // Once the friend is added, any pending application from the same GUID
                            // is cleared.
                            ApplyAddFriendMsgManager.RemoveApplyInfo(relationInfo.Guid);

                            Utils.CentreNotice("#{231}");
                        }
                        break;
                    }
                case ReturnAddFriend.RETTYPE_ALREADYEXIST:
                    {
                        Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{232}", relationInfo.Name));
                        break;
                    }
                case ReturnAddFriend.RETTYPE_NONEXIST:
                    {
                        Utils.CentreNotice("#{230}");
                        break;
                    }

                // A guarded add differs from a plain add only in sending the greeting chat through
                // FirstAddFriendSendMessage, instead of clearing the application.
                case ReturnAddFriend.RETTYPE_GUARDADD:
                    {
                        if (GameManager.PlayerDataPool.FriendList.AddRelation(relationInfo))
                        {
                            bool isListChange = false;
                            if (RelationController.Instance() != null)
                            {
                                isListChange = RelationController.Instance().NeedToUpdateRelationList();
                            }
                            else
                            {
                                isListChange = true;
                            }

                            GameManager.PlayerDataPool.MarkNewFriendRedPiont = true;

                            FirstAddFriendSendMessage(relationInfo.Guid);

                            Utils.CentreNotice("#{231}");
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies the same fields as DealWithAddFriend, except MasterMissionCount, into a new
        /// Relation for the recent contact list. The panel refresh runs only when the list accepts
        /// it and the chat window in the social panel is open.
        /// </summary>
        public void DealWithAddRecentContact(GC_ADDRECENTCONTACTLIST packet)
        {
            Relation relationInfo = new Relation();
            relationInfo.Guid = packet.guid;
            relationInfo.Level = packet.Level;
            relationInfo.Name = packet.Name;
            relationInfo.Profession = packet.Prof;
            relationInfo.CombatNum = packet.Combat;
            relationInfo.State = packet.State;
            relationInfo.TimeInfo = packet.TimeInfo;
            relationInfo.RelationPoint = (uint)packet.RelationPoint;
            relationInfo.PernalSign = packet.TextSign;
            relationInfo.PersonalLHPUrl = packet.LittleHeadPicName;
            relationInfo.MediumPersonalHPUrl = packet.MediumHeadPicName;
            relationInfo.LargePersonalHPUrl = packet.LargeHeadPicName;
            relationInfo.VoiceSignUrl = packet.VoiceSignName;
            relationInfo.FriendBirthday = packet.Birthday;
            relationInfo.FriendSex = packet.Sex;
            relationInfo.FriendLocation = packet.PersonalLocation;
            relationInfo.VipLevel = packet.Viplevel;
            relationInfo.DelfriendTime = packet.DelFriendTime;

            relationInfo.m_AvatarInfo.BodyId = packet.BodyId;
            relationInfo.m_AvatarInfo.FaceId = packet.FaceId;
            relationInfo.m_AvatarInfo.WeaponId = packet.WeaponId;
            relationInfo.m_AvatarInfo.TalismanId = packet.TalismanId;
            relationInfo.m_AvatarInfo.PlayerSex = packet.PlayerSex;
            relationInfo.m_AvatarInfo.WeaponRefineVisual = packet.WeaponRefineVisual;
            relationInfo.m_AvatarInfo.HairId = packet.HairId;
            //情缘
            relationInfo.LoverName = packet.loverName;
            relationInfo.LoverGuid = packet.loverGuid;

            // true is passed as the second argument, the same as in the recent contact branch of
            // DealWithUpdateSocial.
            if (GameManager.PlayerDataPool.RecentContactList.AddRelation(relationInfo, true))
            {
                if (RelationController.Instance() != null)
                {
                    if (RelationController.Instance().IsChatWndOpenedInSocial())
                    {
                        RelationController.Instance().NeedToUpdateRecentContactList();
                    }
                }
            }
        }

        /// <summary>
        /// Sends the relation's profile fields back as a save request, with RelationPoint converted
        /// from uint to int for the packet.
        /// </summary>
        public void ReqSavePersonalSpaceInfo(Relation relationinfo)
        {
            if (relationinfo == null) return;

            CG_SAVE_PERSONALSPACEINFO_PAK packet = new CG_SAVE_PERSONALSPACEINFO_PAK();
            packet.data.guid = relationinfo.Guid;
            packet.data.Level = relationinfo.Level;
            packet.data.Name = relationinfo.Name;
            packet.data.Prof = relationinfo.Profession;
            packet.data.Combat = relationinfo.CombatNum;
            packet.data.State = relationinfo.State;
            packet.data.TimeInfo = relationinfo.TimeInfo;
            packet.data.RelationPoint = (int)relationinfo.RelationPoint;
            packet.data.TextSign = relationinfo.PernalSign;
            packet.data.LittleHeadPicName = relationinfo.PersonalLHPUrl;
            packet.data.MediumHeadPicName = relationinfo.MediumPersonalHPUrl;
            packet.data.LargeHeadPicName = relationinfo.LargePersonalHPUrl;
            packet.data.VoiceSignName = relationinfo.VoiceSignUrl;
            packet.data.Birthday = relationinfo.FriendBirthday;
            packet.data.Sex = relationinfo.FriendSex;
            packet.data.PersonalLocation = relationinfo.FriendLocation;
            packet.data.Viplevel = relationinfo.VipLevel;
            packet.SendPacket();
        }

        /// <summary>
        /// Sends the cancel-delete packet, resets the cached DelfriendTime to 0 and sends the
        /// friend a fixed chat message passed through ChatFilter. The dictionary indexer requires
        /// guid to be present in the friend list.
        /// </summary>
        public void ReqCancleDelFriend(ulong guid)
        {
            //发送消息给服务端
            CG_DELFRIEND_PAK packet = new CG_DELFRIEND_PAK();
            packet.data.guid = guid;
            packet.data.delType = (int)DelFriendType.CANCLE_DELFRIEND_TYPE;
            packet.SendPacket();

            Relation relationinfo = GameManager.PlayerDataPool.FriendList.RelationDataList[guid];
            if (relationinfo != null)
            {
                relationinfo.DelfriendTime = 0;
                string str = StrDictionary.GetClientDictionaryString("#{4620}");
                CG_CHAT_PERSONAL_PAK chatPacket = new CG_CHAT_PERSONAL_PAK();
                chatPacket.data.Content = ChatFilter.StrFilter_Chat(str);
                chatPacket.data.ReciverGuid = guid;
                chatPacket.SendPacket();
            }

            // ret -1 matches neither case in DoChangeInfosInPanels, so it falls to the default
            // branch.
            DoChangeInfosInPanels(relationinfo, -1);
        }

        /// <summary>
        /// 请求目标玩家的个人空间信息
        /// </summary>
        /// <param name="guid"></param>
        public void ReqPlayerPersonalSpaceInfo(ulong guid)
        {
            // This only sends the request. The result type, GC_PLAYER_PERSONALSPACEINFO_RET, is
            // processed by DealWithOtherPersonalSpaceInfo.
            CG_ASK_PLAYER_PERSONALSPACEINFO_PAK packet = new CG_ASK_PLAYER_PERSONALSPACEINFO_PAK();
            packet.data.targetGuid = guid;
            packet.SendPacket();
        }

        /// <summary>
        /// 请求更新ｔｅｘｔｓｉｇｎ
        /// </summary>
        /// <param name="value"></param>
        public void ReqSaveTextSign(string value)
        {
            CG_SAVE_PLAYER_PERSONALTEXTSIGN_PAK packet = new CG_SAVE_PLAYER_PERSONALTEXTSIGN_PAK();
            packet.data.newTextSign = value;
            packet.SendPacket();
        }

        /// <summary>
        /// 处理服务器返回的其他玩家的空间数据
        /// </summary>
        /// <param name="curInfo">其他玩家的社交关系数据</param>
        /// <param name="teamNum">队伍成员数量</param>
        /// <param name="isTeamLeader">isTeamLeader = true 该玩家是队长，否则不是</param>
        void DoChangeInfosInPanels(Relation curInfo, int ret, int teamNum = -1, bool isTeamLeader = false)
        {
            // ret 0 means success and 1 means the target is not a friend. Any other value,
            // including the -1 passed by the delete paths, does nothing beyond the IsExist lookup.
            if (curInfo == null) return;

            // Friendship is taken from the local list, not from ret, so case 1 can still find the
            // player as a friend locally.
            bool isFriend = GameManager.PlayerDataPool.FriendList.IsExist(curInfo.Guid);

            switch (ret)
            {
                case 0: //处理成功
                    {
                        //若玩家是好友，则更新玩家数据
                        if (isFriend)
                        {
                            // For a friend, the fresh data is merged into the cached entry before
                            // any panel shows it.
                            GameManager.PlayerDataPool.FriendList.UpdateRelation(curInfo);
                        }

                        // With the relation panel open, the space is shown there; otherwise
                        // ShowSpacePanelOutSide is used. The team number and leader flag are
                        // passed through in both cases.
                        if (RelationController.Instance() != null)
                        {
                            RelationController.Instance().DealOtherPersonalSpacePanel(curInfo, teamNum, isTeamLeader);
                        }
                        else
                        {
                            ShowSpacePanelOutSide(curInfo, teamNum, isTeamLeader);
                        }

                        break;
                    }

                case 1: //对方不是好友
                    {
                        if (isFriend)
                        {
                            GameManager.PlayerDataPool.FriendList.UpdateRelation(curInfo);

                            if (RelationController.Instance() != null)
                            {
                                // Here the panel gets the cached list entry rather than curInfo,
                                // after that entry has been updated from curInfo.
                                RelationController.Instance().DealOtherPersonalSpacePanel(GameManager.PlayerDataPool.FriendList.RelationDataList[curInfo.Guid], teamNum, isTeamLeader);
                            }
                            else
                            {
                                ShowSpacePanelOutSide(curInfo, teamNum, isTeamLeader);
                            }

                            return;
                        }
                        else
                        {
                            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{1165}"));
                        }

                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Converts the space-info reply into a new Relation and hands it to DoChangeInfosInPanels
        /// along with the server's return code, team size and leader flag.
        /// </summary>
        public void DealWithOtherPersonalSpaceInfo(GC_PLAYER_PERSONALSPACEINFO_RET packet)
        {
            Relation relationInfo = new Relation();
            relationInfo.Guid = packet.guid;
            relationInfo.Level = packet.Level;
            relationInfo.Name = packet.Name;
            relationInfo.Profession = packet.Prof;
            relationInfo.CombatNum = packet.Combat;
            relationInfo.State = packet.State;
            relationInfo.TimeInfo = packet.TimeInfo;
            relationInfo.RelationPoint = (uint)packet.RelationPoint;
            relationInfo.PernalSign = packet.TextSign;
            relationInfo.PersonalLHPUrl = packet.LittleHeadPicName;
            relationInfo.MediumPersonalHPUrl = packet.MediumHeadPicName;
            relationInfo.LargePersonalHPUrl = packet.LargeHeadPicName;
            relationInfo.VoiceSignUrl = packet.VoiceSignName;
            relationInfo.FriendBirthday = packet.Birthday;
            relationInfo.FriendSex = packet.Sex;
            relationInfo.FriendLocation = packet.PersonalLocation;
            relationInfo.VipLevel = packet.Viplevel;
            relationInfo.DelfriendTime = packet.DelFriendTime;

            relationInfo.m_AvatarInfo.BodyId = packet.BodyId;
            relationInfo.m_AvatarInfo.FaceId = packet.FaceId;
            relationInfo.m_AvatarInfo.WeaponId = packet.WeaponId;
            relationInfo.m_AvatarInfo.TalismanId = packet.TalismanId;
            relationInfo.m_AvatarInfo.PlayerSex = packet.PlayerSex;
            relationInfo.m_AvatarInfo.WeaponRefineVisual = packet.WeaponRefineVisual;
            relationInfo.m_AvatarInfo.HairId = packet.HairId;

            //填充好友奖励领取状态
            for (int i = 0; i < packet.rewardstatus.Count && i < relationInfo.RelationPointRewards.Length; i ++)
            {
                // Copies only as many flags as both lengths allow; for example, 5 statuses into a
                // 3-slot array fill slots 0 to 2 and drop the rest. Any value above 0 becomes
                // true, so 0 and negative values read false.
                relationInfo.RelationPointRewards[i] = (packet.rewardstatus[i] > 0) ? true : false;
            }

            relationInfo.LoverName = packet.loverName;
            relationInfo.LoverGuid = packet.loverGuid;

            relationInfo.MasterMissionCount = packet.missionCount;

            // IsTeamLeader is an int in the packet, and only exactly 1 maps to true.
            DoChangeInfosInPanels(relationInfo, packet.returnRet, packet.TeamMemberNum, packet.IsTeamLeader == 1 ? true : false);
        }

        /// <summary>
        /// Sends a greeting chat made of a dictionary string with "&amp;bs1" appended, run through
        /// ChatFilter before sending.
        /// </summary>
        public void FirstAddFriendSendMessage(ulong palyerGuid)
        {
            string str = StrDictionary.GetClientDictionaryString("#{1956}");
            string strChatMsg = str + "&" + "bs" + 1.ToString();

            //发送消息给服务端
            CG_CHAT_PERSONAL_PAK chatPacket = new CG_CHAT_PERSONAL_PAK();
            chatPacket.data.Content = ChatFilter.StrFilter_Chat(strChatMsg);
            chatPacket.data.ReciverGuid = palyerGuid;
            chatPacket.SendPacket();
        }

        /// <summary>
        /// Routes a list update by updatesocialtype. The friend list updates its data and then
        /// refreshes the relation, invite and master panels that exist; the recent contact list
        /// updates with the extra true argument and refreshes only the relation panel. A null list
        /// or an unknown type is ignored.
        /// </summary>
        public void DealWithUpdateSocial(GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST packet)
        {
            switch ((UpdateSocialType)packet.updatesocialtype)
            {
                case UpdateSocialType.UPDATESOCIAL_FRIENDLIST: //好友列表
                    {
                        if (GameManager.PlayerDataPool.FriendList != null)
                        {
                            GameManager.PlayerDataPool.FriendList.UpdateRelationList(packet);

                            if (RelationController.Instance() != null)
                            {
                                RelationController.Instance().NeedToUpdateRelationList();
                            }

                            if (InviteFriendTeamLogic.Instance() != null)
                            {
                                InviteFriendTeamLogic.Instance().UpdateFriendSelectedPanel();
                            }
                            if (MasterTabOfficial.Instance() != null)
                            {
                                MasterTabOfficial.Instance().UpdateOfficial();
                            }

                            if (MasterTabReserve.Instance() != null)
                            {
                                MasterTabReserve.Instance().UpdateReserve();
                            }
                        }
                        break;
                    }
                case UpdateSocialType.UPDATESOCIAL_RECENTCONTACTLIST: //最近联系人列表
                    {
                        if (GameManager.PlayerDataPool.RecentContactList != null)
                        {
                            GameManager.PlayerDataPool.RecentContactList.UpdateRelationList(packet, true);

                            if (RelationController.Instance() != null)
                            {
                                RelationController.Instance().NeedToUpdateRecentContactList();
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// 处理服务端返回的玩家好友好感度变更事件
        /// </summary>
        /// <param name="packet"></param>
        public void UpdateFriendPointValue(GC_UPDATEFRIEND_POINTVALUE packet)
        {
            // Updates for GUIDs not in the friend list are dropped, so a point change for a player
            // who is no longer a friend changes nothing.
            if (GameManager.PlayerDataPool.FriendList.IsExist(packet.friendGuid))
            {
                GameManager.PlayerDataPool.FriendList.UpdateFriendRelationPoint(packet.friendGuid, packet.curFriendPoint);

                if (RelationController.Instance() != null)
                {
                    RelationController.Instance().UpdateChatFriendPointValue(packet.friendGuid, packet.curFriendPoint);
                }
            }
        }

        /// <summary>
        /// 处理服务端返回的玩家对其好友好感度领取奖励变更事件
        /// </summary>
        /// <param name="packet"></param>
        public void UpdateFriendPointValueRewardStatus(GC_FRIENDPOINTVALUE_REWARDSTATUS_UPDATE packet)
        {
            // Unlike the point update, there is no existence check here;
            // UpdateFriendPointRewardStatus receives the whole packet.
            GameManager.PlayerDataPool.FriendList.UpdateFriendPointRewardStatus(packet);

            if (RelationController.Instance() != null)
            {
                RelationController.Instance().UpdateFriendPointValueRewardPanel(packet.friendGuid);
            }
        }
    }
}
