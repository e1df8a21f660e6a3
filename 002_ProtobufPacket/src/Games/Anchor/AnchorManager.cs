/*
 * Keeps the client-side state for a live-streaming room feature: which rooms are open, which one
 * the player has entered, whether it is playing, who is streaming there, and cached rank lists.
 * Request methods either call PlatformHelper or, in the test modes, answer themselves at once by
 * calling the matching OnResponse handler. The OnResponse handlers update the shared fields, send
 * game packets, and fire the Del callbacks that the UI hooks. Leaving a playing room is a chain:
 * stop first, then finish the leave from the stop response. While a room plays, game music,
 * effects and voice settings are backed up, muted, and later restored.
 */
using Games.GlobeDefine;
using Games.Table;
using ProtobufPacket;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Games.Anchor
{
    /// <summary>
    /// Rank data is stored per combined rank key. The room list is kept sorted by
    /// GetRoomSortPriorityValue when a full list arrives. m_EnterRoomID is -1 when no room is
    /// entered.
    /// </summary>
    public class AnchorManager
    {
        /// <summary>
        /// Divisor that splits a rank key back into its main and sub rank types. It only
        /// round-trips while every sub type value is below 8.
        /// </summary>
        public const int SubRankKeyInterval = 8;

        /// <summary>
        /// Room used by RequestActorInfo when no room is entered, and as the single room built in
        /// old-SDK mode.
        /// </summary>
        public static int ANCHOR_DEFAULT_ROOM_ID = 96;
        /// <summary>
        /// Scene effect played by OnResponseSendGift when enough gifts arrive in one message.
        /// </summary>
        public static int GIFT_EFFECT_ID = 543;
        /// <summary>
        /// Gift-count threshold. A gift message whose count is at least this value also plays
        /// GIFT_EFFECT_ID.
        /// </summary>
        public static int EFFECT_PLAY_COUNT = 66;
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        public static string AD_LINK_URL_MAIN = "http://www.173.com/";

        /// <summary>
        /// 达到该等级开启新手红点提示
        /// </summary>
        public static int NEW_RED_DOT_LEVEL = 23;

        //数据 -------------------------------------------
        /// <summary>
        /// 当前已经开启的房间列表
        /// </summary>
        private List<AnchorRoom> m_ListOpenedRoom = new List<AnchorRoom>();
        /// <summary>
        /// 已经开启的房间列表
        /// </summary>
        public List<AnchorRoom> ListOpenedRoom
        {
            // Returns the live internal list, not a copy. Callers that add or remove entries
            // change what every lookup below sees.
            get
            {
                // Sorted by priority only after OnResponseOpenedRoomList. Rooms added by
                // OnResponseUpdateRoomOpenState are appended at the end.
                return m_ListOpenedRoom;
            }
        }

        /// <summary>
        /// 排行榜数据
        /// key: AR_TOTAL * 8 + AR_SUB
        /// value: rank item list
        /// </summary>
        Dictionary<int, List<RankItemBase>> m_DicRankItems = new Dictionary<int, List<RankItemBase>>();
        /// <summary>
        /// 排行榜数据
        /// </summary>
        public Dictionary<int, List<RankItemBase>> DicRankItems
        {
            // Exposes the live dictionary. Its lists are the same instances that
            // UpdateRankItemList clears and refills.
            get
            {
                // Keys come from GetRankKey. Values are never null once written by
                // UpdateRankItemList.
                return m_DicRankItems;
            }
        }
        /// <summary>
        /// 排行榜数据改变回调
        /// </summary>
        public AnchorRankDataChangeDelegate DelOnChangeRankData = null;

        /// <summary>
        /// 获取当前个人登录后的唯一guid,未登录则为空
        /// </summary>
        string m_UserGuid = string.Empty;
        /// <summary>
        /// 返回当前个人登录后的唯一guid,未登录则为空
        /// </summary>
        public string UserGuid
        {
            // Empty until a successful OnResponseUserLogin, and cleared again on a failed one.
            // IsUserLogined tests exactly this.
            get
            {
                return m_UserGuid;
            }
        }

        /// <summary>
        /// 当前进入的房间号
        /// </summary>
        int m_EnterRoomID = -1;
        /// <summary>
        /// 当前进入的房间号
        /// </summary>
        public int EnterRoomID
        {
            // Set only through OnResponseEnterRoom, OnResponseLeaveRoom and ClearCurrRoomState.
            // Zero or below means no room, and OnResponseOpenedRoomList then auto-enters one.
            get
            {
                return m_EnterRoomID;
            }
        }

        /// <summary>
        /// 当前房间是否正在直播
        /// </summary>
        bool m_IsRoomLiving = false;
        /// <summary>
        /// 当前房间是否正在直播
        /// </summary>
        public bool IsRoomLiving
        {
            // Changed only by OnResponseCurrRoomState and ClearCurrRoomState. It gates leaving,
            // incoming gift messages and the static stop helpers.
            get
            {
                return m_IsRoomLiving;
            }
        }

        /// <summary>
        /// 将要播放的房间ID
        /// </summary>
        public int PendingPlayRoomID = 0;
        /// <summary>
        /// Set by RequestLeaveRoom when the room was still playing, so that OnResponseRoomStop
        /// completes the leave after the stop succeeds. Cleared when the stop fails.
        /// </summary>
        public bool IsLeaveRoomWaiting = false;
        /// <summary>
        /// When true, the next successful OnResponseEnterRoom immediately calls RequestRoomPlay for
        /// the entered room. Any enter failure clears it.
        /// </summary>
        public bool IsRoomPlayWaitting = false;

        #region 请求结果回调

        // 进入房间成功回调(原房间号, 新房间号)
        public Action<int, int> DelEnterRoomResultSuccess = null;
        // 进入房间失败回调(原房间号, 新房间号)
        public Action<int, int> DelEnterRoomResultFailed = null;
        // 离开房间回调
        public Action<bool> DelLeaveRoom = null;
        // 刷新已开启房间列表回调
        public Action<List<AnchorRoom>> DelUpdateOpenedRoomList = null;
        // 新房间开启回调
        public Action<int> DelNewRoomOpen = null;
        // 房间关闭回调
        public Action<int> DelRoomClose = null;
        // 房间直播状态改变回调
        public Action<bool> DelRoomStateChange = null;
        // 开始播放失败回调
        public Action DelRoomPlayFailed = null;
        // 停止播放失败回调
        public Action DelRoomStopFailed = null;
        // 主播信息更新回调
        public Action<int> DelActorInfoUpdate = null;
        // 赠送礼物完成回调
        public Action<bool, int> DelSendGiftFinish = null;

        #endregion




        //静态方法 -------------------------------------------
        public static long ANCHOR_GAME_ID
        {
            // Game id passed as a string to every PlatformHelper call that takes one.
            get
            {
                if (GlobeVar._GameConfig != null)
                {
                    return GlobeVar._GameConfig.AnchorGameId;
                }
                // Fallback used only when no game config is loaded.
                return 1198;
            }
        }

        /// <summary>
        /// Request methods test these flags in a fixed order: client test, server test without SDK,
        /// old SDK, SDK test without server, then the normal platform path. The first flag that is
        /// set wins.
        /// </summary>
        public bool IsClientTest = false;
        public bool IsServerTestWithoutSDK = false;
        public bool IsOldSdkVersion = false;
        public bool IsSDKTestWithoutServer = false;

        /// <summary>
        /// Starts with the default empty room list, empty guid and no entered room (-1). CleanUp
        /// then empties the rank cache.
        /// </summary>
        public AnchorManager()
        {
            CleanUp();
        }

        /// <summary>
        /// Resets only the rank cache and its callback. The room list, entered room, login guid,
        /// sound backup and the other Del callbacks are left untouched.
        /// </summary>
        public void CleanUp()
        {
            m_DicRankItems.Clear();

            //回调
            DelOnChangeRankData = null;
        }

        /// <summary>
        /// 返回礼物的名字
        /// </summary>
        public static string GetGiftName()
        {
            // Reads the display name from the common item table, looking up a fixed item id.
            // Returns an empty string when that row is missing.
            Tab_CommonItem item = TableManager.GetCommonItemByID(22150, 0);
            if (item != null)
            {
                return item.Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// Packs both rank enums into one dictionary key as main * 8 + sub. For example, main value
        /// 2 and sub value 1 give 17. Note the literal 8 here, next to SubRankKeyInterval in the
        /// decoders.
        /// </summary>
        public static int GetRankKey(Anchor_Rank_Type rankType, Anchor_Rank_Sub_Type subRankType)
        {
            int rankKey = 0;
            rankKey = (int)rankType * 8 + (int)subRankType;
            return rankKey;
        }

        public static int GetRankTotalTypeByKey(int key)
        {
            // Integer division recovers the main type: 17 / 8 = 2.
            int rankType = key / SubRankKeyInterval;
            return rankType;
        }

        public static int GetRankSubTypeByKey(int key)
        {
            // The remainder recovers the sub type: 17 % 8 = 1.
            int subRankType = key % SubRankKeyInterval;
            return subRankType;
        }

        /// <summary>
        /// Never returns null. When no list is cached for the key, it returns a fresh empty list
        /// that is not stored, so adding to it does not reach the cache.
        /// </summary>
        public List<RankItemBase> GetRankItemListByType(Anchor_Rank_Type rankType, Anchor_Rank_Sub_Type subRankType)
        {
            List<RankItemBase> retList = null;
            int rankKey = GetRankKey(rankType, subRankType);
            if (m_DicRankItems.ContainsKey(rankKey))
            {
                retList = m_DicRankItems[rankKey];
            }
            // Covers both a missing key and a key stored with a null value.
            if (retList == null)
            {
                retList = new List<RankItemBase>();
            }

            return retList;
        }

        /// <summary>
        /// Replaces the cached items for one rank key. An existing list instance is cleared and
        /// refilled rather than swapped, so references handed out earlier by GetRankItemListByType
        /// see the new contents.
        /// </summary>
        public void UpdateRankItemList(Anchor_Rank_Type rankType, Anchor_Rank_Sub_Type subRankType, List<RankItemBase> rankItemList)
        {
            List<RankItemBase> rankList = null;
            int rankKey = GetRankKey(rankType, subRankType);
            if (m_DicRankItems.ContainsKey(rankKey))
            {
                rankList = m_DicRankItems[rankKey];
                // A key may hold null if set directly through DicRankItems. In that case a new
                // list is stored under it.
                if (rankList == null)
                {
                    rankList = new List<RankItemBase>();
                    m_DicRankItems[rankKey] = rankList;
                }
                else
                {
                    rankList.Clear();
                }
            }
            else
            {
                rankList = new List<RankItemBase>();
                m_DicRankItems.Add(rankKey, rankList);
            }

            // A null input is treated as an empty result. The cache for the key ends up empty and
            // the change callback still fires.
            if (rankItemList == null)
            {
                rankItemList = new List<RankItemBase>();
            }

            // Copies the element references, so later changes to the caller's list object do not
            // affect the cache.
            rankList.AddRange(rankItemList);

            //更新UI
            if (DelOnChangeRankData != null)
            {
                // Fired after the cache is updated, so a handler can read the new data through
                // GetRankItemListByType.
                DelOnChangeRankData(rankType, subRankType);
            }
        }

        /// <summary>
        /// 通过房间列表的位置index返回房间号
        /// </summary>
        public int GetOpenedRoomIdByRoomIndex(int idx)
        {
            // Returns -1 for a negative or out-of-range index, including any index on an empty
            // list.
            int retID = -1;
            if (idx >= 0 && idx < m_ListOpenedRoom.Count)
            {
                retID = m_ListOpenedRoom[idx].RoomId;
            }
            return retID;
        }

        /// <summary>
        /// 通过房间号返回房间列表的位置index
        /// </summary>
        /// <param name="roomId">房间号</param>
        public int GetOpenedRoomIndexById(int roomId)
        {
            int retIndex = -1;

            // The loop does not stop on a hit. If a room id appears twice, the index of the last
            // copy is returned.
            for (int i = 0; i < m_ListOpenedRoom.Count; i++)
            {
                if (roomId == m_ListOpenedRoom[i].RoomId)
                {
                    retIndex = i;
                }
            }
            return retIndex;
        }

        /// <summary>
        /// Returns the first listed room with this id, or null when none matches.
        /// </summary>
        public AnchorRoom GetRoomByRoomId(int roomId)
        {
            for (int i = 0; i < m_ListOpenedRoom.Count; i++)
            {
                if (roomId == m_ListOpenedRoom[i].RoomId)
                {
                    return m_ListOpenedRoom[i];
                }
            }
            return null;
        }


        /// <summary>
        /// Matches on the streamer id stored in each room's ActorInfoItem. Rooms without that item
        /// are skipped instead of dereferenced.
        /// </summary>
        public AnchorRoom GetRoomByArtistId(int artistId)
        {
            for (int i = 0; i < m_ListOpenedRoom.Count; i++)
            {
                if (m_ListOpenedRoom[i].ActorInfoItem == null)
                {
                    continue;
                }

                if (artistId == m_ListOpenedRoom[i].ActorInfoItem.ID)
                {
                    return m_ListOpenedRoom[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Null when the room is not listed. It can also be null when the room is listed but
        /// carries no ActorInfoItem.
        /// </summary>
        public AnchorActorInfoItem GetArtistItemByRoomId(int roomId)
        {
            AnchorActorInfoItem retItem = null;
            AnchorRoom room = GetRoomByRoomId(roomId);
            if (room != null)
            {
                retItem = room.ActorInfoItem;
            }
            return retItem;
        }

        /// <summary>
        /// 检测当前个人是否登录过
        /// </summary> 
        public bool IsUserLogined()
        {
            // Login is inferred purely from a non-empty guid. A successful login that reports an
            // empty guid still counts as logged out.
            return !string.IsNullOrEmpty(m_UserGuid);
        }

        public bool IsRoomOpened(int roomId)
        {
            // Open means the room is present in m_ListOpenedRoom. There is no separate open flag.
            if (GetOpenedRoomIndexById(roomId) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares by RoomId rather than by reference, so a freshly built AnchorRoom with a listed
        /// id counts as contained.
        /// </summary>
        public bool IsContainRoom(AnchorRoom room)
        {
            if (room == null)
            {
                return false;
            }
            for (int i = 0; i < m_ListOpenedRoom.Count; i++)
            {
                if (room.RoomId == m_ListOpenedRoom[i].RoomId)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsContainRoom(int roomId)
        {

            for (int i = 0; i < m_ListOpenedRoom.Count; i++)
            {
                if (roomId == m_ListOpenedRoom[i].RoomId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes every entry with this id, not just the first.
        /// </summary>
        public void RemoveRoom(int roomId)
        {
            for (int i = 0; i < m_ListOpenedRoom.Count; i++)
            {
                if (roomId == m_ListOpenedRoom[i].RoomId)
                {
                    m_ListOpenedRoom.RemoveAt(i);
                    // Stepping i back after RemoveAt re-checks the element that shifted into slot
                    // i. Without it, two adjacent duplicates would leave the second one in the
                    // list.
                    i--;
                }
            }
        }

        /// <summary>
        /// Same removal by id as the int overload. A null room is ignored.
        /// </summary>
        public void RemoveRoom(AnchorRoom room)
        {
            if (room == null)
            {
                return;
            }
            for (int i = 0; i < m_ListOpenedRoom.Count; i++)
            {
                if (room.RoomId == m_ListOpenedRoom[i].RoomId)
                {
                    m_ListOpenedRoom.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Returns 0 when the room is not listed. The value is sent as SubRoomId in the enter
        /// packet.
        /// </summary>
        public int GetSubRoomId(int roomId)
        {
            for (int i = 0; i < m_ListOpenedRoom.Count; i++)
            {
                if (roomId == m_ListOpenedRoom[i].RoomId)
                {
                    return m_ListOpenedRoom[i].SubRoomId;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 when no room is entered, the entered room is not listed, or it has no actor
        /// item. Gift sending treats 0 or below as no streamer.
        /// </summary>
        public int GetCurrentAnchorID()
        {
            AnchorActorInfoItem item = GetArtistItemByRoomId(EnterRoomID);
            if (item != null)
            {
                return item.ID;
            }

            return 0;
        }

        /// <summary>
        /// The fallback text is also what RequestOpenedRoomList and RequestRoomPlay send as the
        /// nick when no streamer is known.
        /// </summary>
        public string GetCurrentAnchorNick()
        {
            AnchorActorInfoItem item = GetArtistItemByRoomId(EnterRoomID);
            if (item != null)
            {
                return item.Nick;
            }
            return "unkown";
        }

        /// <summary>
        /// 返回房间打开后台时候是否可以播放
        /// </summary>
        public bool IsBackgroundCanPlayRoom()
        {
            // True as soon as any listed room reports HaveArtist. An empty list gives false.
            for(int i = 0; i < m_ListOpenedRoom.Count;++i)
            {
                if(m_ListOpenedRoom[i].HaveArtist() == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// False both for an unlisted room and for a listed room without an artist.
        /// </summary>
        public bool IsCanPlay(int roomId)
        {
            AnchorRoom room = GetRoomByRoomId(roomId);
            if (room != null)
            {
                return room.HaveArtist();
            }
            return false;
        }

        /// <summary>
        /// All three conditions must hold: the feature flag in the game config, a main player, and
        /// a player level of at least m_AnchorEnterLevel.
        /// </summary>
        public static bool IsFunctionOpened()
        {
            if (GlobeVar._GameConfig.IsOpenAnchor == false)
            {
                return false;
            }
            if (ObjManager.MainPlayer == null)
            {
                return false;
            }
            if (ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_AnchorEnterLevel)
            {
                return false;
            }
            return true;
        }



        // 已开启房间列表返回
        public void OnResponseOpenedRoomList(List<AnchorRoom> roomIdList)
        {
            // A null list is ignored and keeps the previous rooms. An empty list clears them.
            if (roomIdList == null)
            {
                return;
            }
            m_ListOpenedRoom.Clear();
            m_ListOpenedRoom.AddRange(roomIdList);
            // 排序
            m_ListOpenedRoom.Sort(RoomSortComparer);
            OnUpdateNewRedDot();
            if (DelUpdateOpenedRoomList != null)
            {
                // The callback receives the argument list in its original order, not the sorted
                // m_ListOpenedRoom.
                DelUpdateOpenedRoomList(roomIdList);
            }

            // 检测是否进入了房间
            OnResponseActorInfo(GetCurrentAnchorID(), GetCurrentAnchorNick(), EnterRoomID);

            // 如果当前没有进入房间，则默认进入第一个房间
            if (EnterRoomID <= 0 && roomIdList != null && roomIdList.Count > 0)
            {
                RequestEnterRoom(roomIdList[0].RoomId);
            }
        }

        /// <summary>
        /// Returns priority2 - priority1, so higher priority sorts first. For example, room 96 (30)
        /// against room 97 (20) gives 20 - 30 = -10, and 96 is placed before 97.
        /// </summary>
        public int RoomSortComparer(AnchorRoom room1, AnchorRoom room2)
        {
            if (room1 == null)
            {
                return -1;
            }
            if (room2 == null)
            {
                return -1;
            }
            int priority1 = GetRoomSortPriorityValue(room1);
            int priority2 = GetRoomSortPriorityValue(room2);
            return priority2 - priority1;
        }

        /// <summary>
        /// Fixed ranking: room id 96 scores 30, room id 97 scores 20, every other room 10, and null
        /// 0.
        /// </summary>
        public int GetRoomSortPriorityValue(AnchorRoom room)
        {
            int retValue = 0;
            if (room == null)
            {
                retValue = 0;
                return retValue;
            }
            if (room.RoomId == 96)
            {
                retValue = 30;
            }
            else if (room.RoomId == 97)
            {
                retValue = 20;
            }
            else
            {
                retValue = 10;
            }
            return retValue;
        }

        // 更新是否有因为主播而产生的新消息
        public void OnUpdateNewRedDot()
        {
            // Raises the chat-style red dot only when all of these hold: some listed room has an
            // artist, the main player exists and CanLogic, the tip is not yet finished for this
            // player's GUID, the feature is open, and the level is at least NEW_RED_DOT_LEVEL.
            if (IsBackgroundCanPlayRoom() == true)
            {
                if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.CanLogic == true)
                {
                    if (PlayerPreferenceData.GetAnchorRedDotTipFinished(ObjManager.MainPlayer.GUID) == false)
                    {
                        if (IsFunctionOpened() == true)
                        {
                            if (ObjManager.MainPlayer.Level >= NEW_RED_DOT_LEVEL)
                            {
                                // Only ever sets the flag to true. Clearing it happens elsewhere.
                                GameManager.PlayerDataPool.ChatHistory.NewChat_Anchor = true;
                                GameManager.PlayerDataPool.HandleUpdateNewChatRed();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a single room opening or closing. Room ids of zero or below are rejected before
        /// anything is changed.
        /// </summary>
        public void OnResponseUpdateRoomOpenState(AnchorRoom room, bool bOpen)
        {
            if (room == null || room.RoomId <= 0)
            {
                return;
            }

            if (bOpen == true)
            {
                // A room already listed is ignored, so a repeated open notice neither duplicates
                // it nor fires DelNewRoomOpen twice. New rooms are appended unsorted.
                if (IsContainRoom(room) == false)
                {
                    m_ListOpenedRoom.Add(room);
                    if (DelNewRoomOpen != null)
                    {
                        DelNewRoomOpen(room.RoomId);
                    }
                }
            }
            else
            {
                // A close for an unlisted room does nothing, and DelRoomClose is not fired.
                if (IsContainRoom(room) == true)
                {
                    //关闭的时候需要确定是不是自己打开的房间要关闭
                    if (room.RoomId == m_EnterRoomID)
                    {
                        // This is cleared before RemoveRoom, so entered-room state never points at
                        // a room that is no longer listed. It does not send a leave packet, but
                        // it restores sound and reports the state change if the room was living.
                        bool bWasLiving = m_IsRoomLiving;
                        // m_IsRoomLiving is read into bWasLiving first, because ClearCurrRoomState
                        // sets it to false.
                        ClearCurrRoomState();
                        if (bWasLiving == true)
                        {
                            OnCloseAnchorSound();
                            if (DelRoomStateChange != null)
                            {
                                DelRoomStateChange(false);
                            }
                        }
                    }
                    // Removal is by id, so every listed copy of this room goes. The callback
                    // follows so that handlers see the updated list.
                    RemoveRoom(room);
                    if (DelRoomClose != null)
                    {
                        DelRoomClose(room.RoomId);
                    }
                }
            }
        }

        #region SDK交互

        /// <summary>
        /// Only the first successful login triggers a room list request. Later successes just
        /// replace the guid, and a failure logs the user out locally.
        /// </summary>
        public void OnResponseUserLogin(bool bSuccess, string userGuid)
        {
            if (bSuccess == true)
            {
                // Must be evaluated before m_UserGuid is assigned. Afterwards IsUserLogined would
                // already be true.
                bool bFirstLogin = !IsUserLogined();
                m_UserGuid = userGuid;
                if (bFirstLogin == true)
                {
                    RequestOpenedRoomList();
                }
            }
            else
            {
                m_UserGuid = string.Empty;
            }
        }

        /// <summary>
        /// fromRoomId is captured before the update, so callbacks get the old and new ids. For
        /// example, moving from -1 to 96 reports (-1, 96).
        /// </summary>
        public void OnResponseEnterRoom(bool bSuccess, int roomId)
        {
            int fromRoomId = m_EnterRoomID;
            int toRoomId = roomId;

            if (bSuccess == true)
            {
                m_EnterRoomID = toRoomId;
                if (DelEnterRoomResultSuccess != null)
                {
                    DelEnterRoomResultSuccess(fromRoomId, toRoomId);
                }

                //检查是否需要请求开始播放
                if (IsRoomPlayWaitting == true)
                {
                    IsRoomPlayWaitting = false;
                    RequestRoomPlay(toRoomId);
                }
            }
            else
            {
                // On failure, EnterRoomID keeps its previous value, and any pending play request
                // is dropped.
                IsRoomPlayWaitting = false;
                if (DelEnterRoomResultFailed != null)
                {
                    DelEnterRoomResultFailed(fromRoomId, toRoomId);
                }
            }
        }

        /// <summary>
        /// A play success for a room that was not entered first records the entry, through the same
        /// success path, before switching to the playing state. That way EnterRoomID is correct
        /// when RequestActorInfo reads it.
        /// </summary>
        public void OnResponseRoomPlay(bool bSuccess, int roomId)
        {
            if (bSuccess == true)
            {
                //如果此时没进入房间的话
                if (m_EnterRoomID != roomId)
                {
                    OnResponseEnterRoom(true, roomId);
                }
                OnResponseCurrRoomState(true, roomId);
            }
            else
            {
                if (DelRoomPlayFailed != null)
                {
                    DelRoomPlayFailed();
                }
            }
        }

        /// <summary>
        /// A stop success leaves the playing state and, if a leave was waiting on it, continues the
        /// leave. On failure the pending leave is dropped.
        /// </summary>
        public void OnResponseRoomStop(bool bSuccess, int roomId)
        {
            if (bSuccess == true)
            {
                OnResponseCurrRoomState(false, roomId);

                //如果离开房间需要等待主播结束的话，就继续请求离开房间
                if (IsLeaveRoomWaiting == true)
                {
                    // Cleared before RequestLeaveRoom. The room is no longer living by now, so
                    // that call goes straight to OnResponseLeaveRoom(true).
                    IsLeaveRoomWaiting = false;
                    RequestLeaveRoom(roomId);
                }
            }
            else
            {
                IsLeaveRoomWaiting = false;
                if (DelRoomStopFailed != null)
                {
                    DelRoomStopFailed();
                }
            }
        }

        /// <summary>
        /// Only success resets the entered room to -1. The callback fires on both outcomes.
        /// </summary>
        public void OnResponseLeaveRoom(bool bSuccess)
        {
            if (bSuccess == true)
            {
                m_EnterRoomID = -1;
            }

            if (DelLeaveRoom != null)
            {
                DelLeaveRoom(bSuccess);
            }
        }

        /// <summary>
        /// Central switch for the playing state. Going live sends the enter packet with the room's
        /// sub id, asks for streamer info and mutes game audio. Going idle sends the leave packet
        /// and restores audio.
        /// </summary>
        public void OnResponseCurrRoomState(bool bLiving, int roomId)
        {
            m_IsRoomLiving = bLiving;
            if (bLiving == true)
            {
                CG_ANCHOR_ENTERROOM_PAK packet = new CG_ANCHOR_ENTERROOM_PAK();
                packet.data.RoomId = roomId;
                packet.data.SubRoomId = GetSubRoomId(roomId);
                packet.SendPacket();

                // In the test modes this calls OnResponseActorInfo synchronously, which can call
                // RequestEnterRoom.
                RequestActorInfo();

                OnOpenAnchorSound();
            }
            else
            {
                CG_ANCHOR_LEAVEROOM_PAK packet = new CG_ANCHOR_LEAVEROOM_PAK();
                packet.SendPacket();

                OnCloseAnchorSound();
            }

            if (DelRoomStateChange != null)
            {
                DelRoomStateChange(bLiving);
            }
        }

        /// <summary>
        /// Two separate checks. A valid streamer reported for some other room pulls the player into
        /// that room. A valid streamer for the entered room updates that room's stored id and nick.
        /// </summary>
        public void OnResponseActorInfo(int actorId, string nick, int roomId)
        {
            // After RequestEnterRoom, EnterRoomID equals roomId, so the second check below also
            // passes in the same call.
            if (actorId > 0 && roomId > 0 && roomId != EnterRoomID)
            {
                //为避免玩家上线的时候已经在线主播无法自动进入主播房间，
                //这里检测如果不是当前房间，则进入自己所在的房间，保持UI正常
                RequestEnterRoom(roomId);
            }

            if (actorId > 0 && EnterRoomID == roomId)
            {
                AnchorRoom currRoom = GetRoomByRoomId(EnterRoomID);
                if (currRoom != null)
                {
                    // Assumes the listed room carries an ActorInfoItem.
                    currRoom.ActorInfoItem.ID = actorId;
                    currRoom.ActorInfoItem.Nick = nick;
                }
            }

            if (DelActorInfoUpdate != null)
            {
                // Reports the entered room's streamer id after any update, or 0 if none is known.
                DelActorInfoUpdate(GetCurrentAnchorID());
            }
        }
        /// <summary>
        /// 发送赠送礼物
        /// </summary>
        public void OnResponseSendGift(bool bSucess, string fromUuid, string fromNick, string giftCount, string giftname,
            string leavemsg, string tonick, string strSenderTeamId, string strSenderGuildName, string strSenderPro,
            string strSenderGuid, string strSenderSex, string strSenderLv, string strSenderVipLv)
        {
            // Gift messages are dropped unless the current room is playing and a main player
            // exists.
            if (m_IsRoomLiving == false)
            {
                return;
            }

            if (ObjManager.MainPlayer == null)
            {
                return;
            }

            string worldName = ObjManager.MainPlayer.OriginalWorldName;
            if (fromNick != null)
            {
                // The sender text is split on spaces. The last part becomes the nick and the one
                // before it the world name. For example, "A B C" gives nick "C" and world "B".
                // Without a space, the player's own OriginalWorldName stays as the world name.
                String[] splitName = fromNick.Split(' ');
                if (splitName.Length > 0)
                {
                    fromNick = splitName[splitName.Length - 1];
                }
                if (splitName.Length > 1)
                {
                    worldName = splitName[splitName.Length - 2];
                }
            }

            // Blank fields get defaults before parsing: team -1, profession 0, guid 0, sex 0,
            // level 1, VIP 0, gift count 0.
            if (string.IsNullOrEmpty(strSenderTeamId))
            {
                strSenderTeamId = "-1";
            }

            if (string.IsNullOrEmpty(strSenderPro))
            {
                strSenderPro = "0";
            }

            if (string.IsNullOrEmpty(strSenderGuid))
            {
                strSenderGuid = "0";
            }

            if (string.IsNullOrEmpty(strSenderSex))
            {
                strSenderSex = "0";
            }

            if (string.IsNullOrEmpty(strSenderLv))
            {
                strSenderLv = "1";
            }
            if (string.IsNullOrEmpty(strSenderVipLv))
            {
                strSenderVipLv = "0";
            }

            if (string.IsNullOrEmpty(giftCount))
            {
                giftCount = "0";
            }

            int senderTeamid = -1;
            int intSenderPro = 0;
            ulong uintSenderGuid = 0;
            int intSenderSex = 1;
            int intLv = 1;
            int intSenderVipLv = 0;

            int intGiftCount = 0;
            // Any field that still fails to parse, such as "12a", drops the whole message
            // silently. Neither the chat line, the effect nor DelSendGiftFinish happens then.
            if (!Int32.TryParse(giftCount, out intGiftCount))
            {
                return;
            }
            if (!Int32.TryParse(strSenderTeamId, out senderTeamid))
            {
                return;
            }
            if (!Int32.TryParse(strSenderPro, out intSenderPro))
            {
                return;
            }
            if (!ulong.TryParse(strSenderGuid, out uintSenderGuid))
            {
                return;
            }
            if (!Int32.TryParse(strSenderSex, out intSenderSex))
            {
                return;
            }
            if (!Int32.TryParse(strSenderLv, out intLv))
            {
                return;
            }
            if (!Int32.TryParse(strSenderVipLv, out intSenderVipLv))
            {
                return;
            }

            GC_CHAT.CHANNELTYPE channel = GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR;

            GC_CHAT ret = new GC_CHAT();
            ret.Channel = (int)channel;

            // Picks one of two client dictionary templates, depending on whether a leave message
            // was supplied. The second template takes the message as an extra argument.
            if (string.IsNullOrEmpty(leavemsg) == true)
            {
                ret.Content = StrDictionary.GetClientDictionaryString("#{8632}", fromNick, worldName, tonick, giftCount, giftname);
            }
            else
            {
                ret.Content = StrDictionary.GetClientDictionaryString("#{8633}", fromNick, worldName, tonick, giftCount, giftname, leavemsg);
            }

            ret.SenderName = fromNick;
            ret.SenderTeamId = senderTeamid;
            ret.GuildName = strSenderGuildName;
            ret.SenderProfession = intSenderPro;
            ret.SenderGuid = uintSenderGuid;
            ret.SenderSex = intSenderSex;
            ret.Level = intLv;
            ret.VipLevel = intSenderVipLv;

            // The gift appears in the history of this feature's own chat channel, with the parsed
            // sender details attached.
            GameManager.PlayerDataPool.ChatHistory.HandleChat(ret, false);
            // For example, with the threshold of 66, a count of 66 plays the effect and 65 does
            // not.
            if (intGiftCount >= EFFECT_PLAY_COUNT)
            {
                EffectCameraLogic.Instance().PlaySceneEffect(GIFT_EFFECT_ID, null, null, null);
            }

            if (DelSendGiftFinish != null)
            {
                DelSendGiftFinish(bSucess, intGiftCount);
            }
        }

        #endregion

        #region SDK操作相关

        /// <summary>
        /// Falls back to the default room when nothing is entered. Only the two test modes produce
        /// an answer here, using a fixed streamer id 1 and a fixed nick. In other modes the method
        /// makes no call.
        /// </summary>
        public void RequestActorInfo()
        {
            int roomId = EnterRoomID;
            if (roomId <= 0)
            {
                roomId = ANCHOR_DEFAULT_ROOM_ID;
            }

            if (IsClientTest)
            {
                OnResponseActorInfo(1, "lucy", roomId);
            }
            else if (IsServerTestWithoutSDK)
            {
                OnResponseActorInfo(1, "lucy", roomId);
            }
        }

        /// <summary>
        /// Every mode reports success synchronously. The normal path first tells the platform to
        /// stop, then calls OnResponseRoomStop(true) without waiting for a platform result.
        /// </summary>
        public void RequestRoomStop(int roomId)
        {
            if (IsClientTest)
            {
                OnResponseRoomStop(true, roomId);
            }
            else if (IsServerTestWithoutSDK)
            {
                OnResponseRoomStop(true, roomId);
            }
            else
            {
                PlatformHelper.AnchorDoStop();
                OnResponseRoomStop(true, roomId);
            }
        }

        // 请求
        public void RequestLeaveRoom(int roomId)
        {
            // A playing room must stop first. The waiting flag makes OnResponseRoomStop call back
            // here, and by then IsRoomLiving is false, so the second pass takes the else branch.
            if (IsRoomLiving == true)
            {
                IsLeaveRoomWaiting = true;
                RequestRoomStop(roomId);
            }
            else
            {
                // Leaving is local only. No platform call is made, and the result is always
                // success.
                OnResponseLeaveRoom(true);
            }
        }

        /// <summary>
        /// 发送登录请求
        /// </summary>
        public void RequestLogin()
        {
            // The test modes log in synchronously with guid "1", which then triggers
            // RequestOpenedRoomList. The normal path waits for the platform to call
            // OnResponseUserLogin.
            if (IsClientTest)
            {
                OnResponseUserLogin(true, "1");
            }
            else if (IsServerTestWithoutSDK)
            {
                OnResponseUserLogin(true, "1");
            }
            else
            {
                PlatformHelper.AnchorLogin(ANCHOR_GAME_ID.ToString());
            }
        }

        // 请求
        public void RequestOpenedRoomList()
        {
            // The test modes build rooms 96 and 97 locally, and only 97 gets an artist id. The old
            // SDK builds one default room with artist id 1. Each answers through
            // OnResponseOpenedRoomList before returning.
            if (IsClientTest)
            {
                List<AnchorRoom> list = new List<AnchorRoom>();
                AnchorRoom room96 = new AnchorRoom();
                room96.RoomId = 96;
                list.Add(room96);
                AnchorRoom room97 = new AnchorRoom();
                room97.RoomId = 97;
                room97.ActorInfoItem.ID = 1;
                list.Add(room97);
                OnResponseOpenedRoomList(list);
            }
            else if (IsServerTestWithoutSDK)
            {
                List<AnchorRoom> list = new List<AnchorRoom>();
                AnchorRoom room96 = new AnchorRoom();
                room96.RoomId = 96;
                list.Add(room96);
                AnchorRoom room97 = new AnchorRoom();
                room97.RoomId = 97;
                room97.ActorInfoItem.ID = 1;
                list.Add(room97);
                OnResponseOpenedRoomList(list);
            }
            else if (IsOldSdkVersion)
            {
                List<AnchorRoom> list = new List<AnchorRoom>();
                AnchorRoom room96 = new AnchorRoom();
                room96.RoomId = ANCHOR_DEFAULT_ROOM_ID;
                room96.ActorInfoItem.ID = 1;
                list.Add(room96);
                OnResponseOpenedRoomList(list);
            }
            else
            {
                // The normal path sends the user's guid, or "1" when not logged in, together with
                // the current streamer nick. The list comes back through OnResponseOpenedRoomList.
                string userUuid = "1";
                string nick = GetCurrentAnchorNick();
                if (IsUserLogined())
                {
                    userUuid = UserGuid;
                }

                PlatformHelper.AnchorGetRoomList(ANCHOR_GAME_ID.ToString(), userUuid, nick);
            }
        }

        // 请求进入一个房间
        public void RequestEnterRoom(int roomId)
        {
            // Entering a room involves no platform call. It always succeeds at once and can
            // trigger a pending play.
            OnResponseEnterRoom(true, roomId);
        }

        // 请求开始一个房间的直播/播放
        public void RequestRoomPlay(int roomId)
        {
            // Room ids of zero or below are ignored, and no failure callback fires.
            if (roomId <= 0)
            {
                return;
            }

            if (IsClientTest)
            {
                OnResponseRoomPlay(true, roomId);
            }
            else if (IsServerTestWithoutSDK)
            {
                // This mode sends an enter packet without a SubRoomId. OnResponseRoomPlay then
                // reaches OnResponseCurrRoomState, which sends a second enter packet that includes
                // it.
                CG_ANCHOR_ENTERROOM_PAK packet = new CG_ANCHOR_ENTERROOM_PAK();
                packet.data.RoomId = roomId;
                packet.SendPacket();
                OnResponseRoomPlay(true, roomId);
            }
            else if (IsOldSdkVersion)
            {
                // The old SDK starts by game id, user and nick, not by room id. Its result is
                // expected back through OnResponseRoomPlay.
                string userUuid = "1";
                if (IsUserLogined())
                {
                    userUuid = UserGuid;
                }
                string nick = GetCurrentAnchorNick();
                PlatformHelper.AnchorDoStart(ANCHOR_GAME_ID.ToString(), userUuid, nick);
            }
            else if (IsSDKTestWithoutServer)
            {
                PlatformHelper.AnchorDoStartByRoomId(roomId.ToString());
            }
            else
            {
                PlatformHelper.AnchorDoStartByRoomId(roomId.ToString());
            }
        }

        /// <summary>
        /// Nothing is sent without a main player. The client test mode skips the streamer and login
        /// checks and echoes the gift locally, with the sender fields taken from the main player.
        /// </summary>
        public void RequestSendGift(int giftCount, string leaveWords)
        {
            if (ObjManager.MainPlayer == null)
            {
                return;
            }

            if (IsClientTest)
            {
                OnResponseSendGift(true, UserGuid, "test01", giftCount.ToString(), GetGiftName(), leaveWords, GetCurrentAnchorNick()
                    , ObjManager.MainPlayer.TeamID.ToString(), string.Empty, ObjManager.MainPlayer.Profession.ToString(), ObjManager.MainPlayer.GUID.ToString(), ObjManager.MainPlayer.SexType.ToString(),
                    ObjManager.MainPlayer.Level.ToString(), ObjManager.MainPlayer.VipLevel.ToString());
            }
            else
            {
                // Every non-client-test mode needs a known streamer in the entered room, meaning
                // an id above 0.
                if (GetCurrentAnchorID() <= 0)
                {
                    return;
                }

                if (IsServerTestWithoutSDK)
                {
                    if (IsUserLogined() == false)
                    {
                        return;
                    }
                    if (GetCurrentAnchorID() <= 0)
                    {
                        return;
                    }

                    // Server test mode sends the real gift packet and also echoes the gift
                    // locally. In the normal path below, the echo must instead arrive through
                    // OnResponseSendGift.
                    CG_ANCHOR_SENDGIFT_PAK packet = new CG_ANCHOR_SENDGIFT_PAK();

                    packet.data.RoomId = EnterRoomID;
                    packet.data.PlayerUUID = UserGuid;
                    packet.data.AnchorId = GetCurrentAnchorID();
                    packet.data.AnchorName = GetCurrentAnchorNick();
                    packet.data.GiftCount = giftCount;
                    // Content is left unset for a null or empty message.
                    if (string.IsNullOrEmpty(leaveWords) == false)
                    {
                        packet.data.Content = leaveWords;
                    }

                    packet.SendPacket();
                    OnResponseSendGift(true, UserGuid, "test01", giftCount.ToString(), GetGiftName(), leaveWords, GetCurrentAnchorNick()
                    , ObjManager.MainPlayer.TeamID.ToString(), string.Empty, ObjManager.MainPlayer.Profession.ToString(), ObjManager.MainPlayer.GUID.ToString(), ObjManager.MainPlayer.SexType.ToString(),
                    ObjManager.MainPlayer.Level.ToString(), ObjManager.MainPlayer.VipLevel.ToString());
                }
                else if (IsOldSdkVersion)
                {
                    //赠礼的时候，该接口的参数不能传0和1,点击赠送按钮要限制赠送数量
                    PlatformHelper.AnchorSendGift("test01", GetGiftName(), 0.ToString(), giftCount.ToString(), string.Empty, "server01", leaveWords);
                }
                else if (IsSDKTestWithoutServer)
                {
                    PlatformHelper.AnchorSendGift("test01", GetGiftName(), 0.ToString(), giftCount.ToString(), string.Empty, "server01", leaveWords);
                }
                else
                {
                    if (IsUserLogined() == false)
                    {
                        return;
                    }
                    if (GetCurrentAnchorID() <= 0)
                    {
                        return;
                    }

                    CG_ANCHOR_SENDGIFT_PAK packet = new CG_ANCHOR_SENDGIFT_PAK();

                    packet.data.RoomId = EnterRoomID;
                    packet.data.PlayerUUID = UserGuid;
                    packet.data.AnchorId = GetCurrentAnchorID();
                    packet.data.AnchorName = GetCurrentAnchorNick();
                    packet.data.GiftCount = giftCount;
                    if (string.IsNullOrEmpty(leaveWords) == false)
                    {
                        packet.data.Content = leaveWords;
                    }

                    packet.SendPacket();
                }

            }


        }
        #endregion

        /// <summary>
        /// Resets the entered room and the playing flag together, with no packets, sound changes or
        /// callbacks. Callers decide what to report.
        /// </summary>
        private void ClearCurrRoomState()
        {
            m_EnterRoomID = -1;
            m_IsRoomLiving = false;
        }

        #region 排行榜相应

        /// <summary>
        /// 返回协议里面的的排行类型
        /// </summary>
        public static CG_ANCHOR_RANKREQ.RANKTYPE GetMsgRankType(Anchor_Rank_Type rankType, Anchor_Rank_Sub_Type subType)
        {
            // Protocol rank ids use a stride of 3, not the dictionary's 8. For example, main 1 and
            // sub 2 give 1 * 3 + 2 = 5. This only round-trips while sub values stay between 0 and
            // 2.
            return (CG_ANCHOR_RANKREQ.RANKTYPE)((int)rankType * 3 + (int)subType);
        }

        /// <summary>
        /// 返回协议里面的的排行类型对应的主类型
        /// </summary>
        public static Anchor_Rank_Type GetTotalRankType(CG_ANCHOR_RANKREQ.RANKTYPE msgRankType)
        {
            Anchor_Rank_Type rankType = Anchor_Rank_Type.ACTOR;
            // 5 / 3 = 1 recovers the main type.
            rankType = (Anchor_Rank_Type)((int)msgRankType / 3);
            return rankType;
        }

        /// <summary>
        /// 返回协议里面的的排行类型对应的子类型
        /// </summary>
        public static Anchor_Rank_Sub_Type GetSubRankType(CG_ANCHOR_RANKREQ.RANKTYPE msgRankType)
        {
            Anchor_Rank_Sub_Type subType = Anchor_Rank_Sub_Type.TODAY;
            // 5 % 3 = 2 recovers the sub type.
            subType = (Anchor_Rank_Sub_Type)((int)msgRankType % 3);
            return subType;
        }

        #endregion

        #region 主播特殊操作
        /// <summary>
        /// Static entry point that works on the shared AnchorMgr. It stops only a playing room, so
        /// calling it when idle does nothing.
        /// </summary>
        public static void AnchorHandleStop()
        {
            AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
            if (anchorMgr != null)
            {
                if (anchorMgr.IsRoomLiving == true)
                {
                    anchorMgr.RequestRoomStop(anchorMgr.EnterRoomID);
                }
            }
        }

        /// <summary>
        /// Stops playback through AnchorHandleStop when the shared manager's room is living.
        /// </summary>
        public static void OnFunctionForceClose()
        {
            AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
            if (anchorMgr != null)
            {
                if (anchorMgr.IsRoomLiving == true)
                {
                    AnchorHandleStop();
                }
            }
        }
        #endregion

        #region GameUI相关接口
        /// <summary>
        /// A single UI entry point. It logs in if needed, and the first login requests the room
        /// list by itself. Otherwise it refreshes the list directly.
        /// </summary>
        public static void RequestFunctionState()
        {
            if (GameManager.PlayerDataPool == null)
            {
                return;
            }

            if (GameManager.PlayerDataPool.AnchorMgr == null)
            {
                return;
            }

            if (GameManager.PlayerDataPool.AnchorMgr.IsUserLogined() == false)
            {
                GameManager.PlayerDataPool.AnchorMgr.RequestLogin();
            }
            else
            {
                GameManager.PlayerDataPool.AnchorMgr.RequestOpenedRoomList();
            }
        }


        #endregion

        #region 处理声音相关
        /// <summary>
        /// 声音备份
        /// </summary>
        int m_SystemMusicBackup = 0;
        /// <summary>
        /// Each backup holds the player's setting from the moment playback started.
        /// OnCloseAnchorSound writes them back.
        /// </summary>
        int m_SystemSoundEffectBackup = 0;
        bool m_XpSpeakerVoiceBackup = false;
        bool m_TeamVoiceBackup = false;
        bool m_GuildVoiceBackup = false;
        bool m_WorldVoiceBackup = false;
        bool m_FamilyVoiceBackup = false;
        bool m_LoudSpeakerVoiceBackup = false;

        /// <summary>
        /// 判断当前是否已经备份过设置，防止函数重复调用
        /// </summary>
        bool m_HaveSoundBackup = false;
        /// <summary>
        /// True between OnOpenAnchorSound and OnCloseAnchorSound. It makes both idempotent, so a
        /// second open cannot overwrite the saved settings with the muted ones.
        /// </summary>
        public bool HaveSoundBackup
        {
            get
            {
                return m_HaveSoundBackup;
            }
        }

        /// <summary>
        /// Fired after audio settings are muted and again after they are restored.
        /// </summary>
        public Action DelAnchorSoundChange = null;

        public void OnOpenAnchorSound()
        {
            if (m_HaveSoundBackup == true)
            {
                return;
            }
            m_HaveSoundBackup = true;

            // Each setting is saved before it is zeroed. Reversing the order would save the muted
            // value, and close would then restore silence.
            m_SystemMusicBackup = PlayerPreferenceData.SystemMusic;
            if (GameManager.SoundManager != null)
            {
                GameManager.SoundManager.EnableBGM = false;
            }
            PlayerPreferenceData.SystemMusic = 0;

            m_SystemSoundEffectBackup = PlayerPreferenceData.SystemSoundEffect;
            if (GameManager.SoundManager != null)
            {
                GameManager.SoundManager.EnableSFX = false;
            }
            PlayerPreferenceData.SystemSoundEffect = 0;

            m_XpSpeakerVoiceBackup = PlayerPreferenceData.XpSpeakerVoice;
            PlayerPreferenceData.XpSpeakerVoice = false;

            m_TeamVoiceBackup = PlayerPreferenceData.TeamVoice;
            PlayerPreferenceData.TeamVoice = false;

            m_GuildVoiceBackup = PlayerPreferenceData.GuildVoice;
            PlayerPreferenceData.GuildVoice = false;

            m_WorldVoiceBackup = PlayerPreferenceData.WorldVoice;
            PlayerPreferenceData.WorldVoice = false;

            m_FamilyVoiceBackup = PlayerPreferenceData.FamilyVoice;
            PlayerPreferenceData.FamilyVoice = false;

            m_LoudSpeakerVoiceBackup = PlayerPreferenceData.LoudSpeakerVoice;
            PlayerPreferenceData.LoudSpeakerVoice = false;

            if (DelAnchorSoundChange != null)
            {
                DelAnchorSoundChange();
            }
        }

        public void OnCloseAnchorSound()
        {
            if (m_HaveSoundBackup == false)
            {
                return;
            }
            m_HaveSoundBackup = false;

            if (GameManager.SoundManager != null)
            {
                // Background music is re-enabled only if the saved music level was above 0.
                GameManager.SoundManager.EnableBGM = (m_SystemMusicBackup > 0);
            }
            PlayerPreferenceData.SystemMusic = m_SystemMusicBackup;

            if (GameManager.SoundManager != null)
            {
                GameManager.SoundManager.EnableSFX = (m_SystemSoundEffectBackup > 0);
            }
            PlayerPreferenceData.SystemSoundEffect = m_SystemSoundEffectBackup;
            PlayerPreferenceData.XpSpeakerVoice = m_XpSpeakerVoiceBackup;
            PlayerPreferenceData.TeamVoice = m_TeamVoiceBackup;
            PlayerPreferenceData.GuildVoice = m_GuildVoiceBackup;
            PlayerPreferenceData.WorldVoice = m_WorldVoiceBackup;
            PlayerPreferenceData.FamilyVoice = m_FamilyVoiceBackup;
            PlayerPreferenceData.LoudSpeakerVoice = m_LoudSpeakerVoiceBackup;

            // A restored XpSpeakerVoice setting forces sound effects back on, with
            // SystemSoundEffect set to 1, even if they were off before playback.
            if (PlayerPreferenceData.XpSpeakerVoice == true)
            {
                if (GameManager.SoundManager != null)
                {
                    GameManager.SoundManager.EnableSFX = true;
                }
                PlayerPreferenceData.SystemSoundEffect = 1;
            }

            if (DelAnchorSoundChange != null)
            {
                DelAnchorSoundChange();
            }
        }
        #endregion
    }
}
