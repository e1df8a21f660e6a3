/*
 * Routes string payloads from platform callbacks into game systems: SDK login, logout and pay
 * results, speech recognition results and errors, phone verification, recharge info and
 * live-stream anchor events. Each handler parses its payload and forwards the result to whichever
 * singleton controller or manager is present. Login runs from OnSDKLoginSuccess, which extracts a
 * token, to the LoadMobileIDBySDKServer coroutine, which makes a bearer-authorized HTTP request
 * and passes the reply to LoadRENVIZAMobileID to store account info and notify the login UI.
 * WinSDKHelper holds static login, relogin and kick-out handlers that update LoginData,
 * GameManager and the network. Reputation decides whether a character counts as friend, hostile or
 * other, using a relation table and then a chain of PvP overrides.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Games;
using GlobeDefine = Games.GlobeDefine;
using Games.Anchor;
using Network;

/// <summary>
/// Has no fields of its own. Every result is written into singletons or LoginData. It derives from
/// MonoBehaviour so it can run the login request as a coroutine.
/// </summary>
public class PlatformListener : MonoBehaviour
{
    /// <summary>
    /// The picked image name is forwarded only when RelationController exists and has a self
    /// personal space. Otherwise the call is dropped without any log.
    /// </summary>
    void OnPickImage(string name)
    {
        if (RelationController.Instance() && RelationController.Instance().m_SelfPersonalSpace != null)
        {
            RelationController.Instance().m_SelfPersonalSpace.OnPhotoBePickedUp(name);
        }
    }

    #region SDK登录

    private void OnSDKInitSuccess(string param)
    {
        LogModule.DebugLog("sdk:init sucess " + param);
    }

    private void OnSDKInitFail(string param)
    {
        LogModule.DebugLog("sdk:init fail " + param);
    }

    private void OnSDKLoginSuccess(string param)
    {
        LogModule.DebugLog("sdk:login success");
        // SDK登录返回的Param是一个用"\t"分割的字符串
        // 第二个参数是Token

        string[] param_list = param.Split('\t');
        // The payload must contain exactly two tab-separated fields, and the first field is never
        // read. For example, "a\tb\tc" or a payload with no tab is logged as an error and dropped.
        if (param_list.Length != 2)
        {
            LogModule.ErrorLog("param error:" + param);
            return;
        }
        // The token goes to a coroutine so the frame is not blocked while the HTTP reply is
        // awaited. Because of this, the request is bound to this component's lifetime.
        StartCoroutine(LoadMobileIDBySDKServer(param_list[1]));
    }

    /// <summary>
    /// Validates the server's JSON reply in stages. Each failed check shows the same dictionary
    /// entry with a distinct trailing number: 1 when status is missing, 2 when mobile.id is
    /// missing, 3 when it is empty, 4 when an error reply lacks error_code or error_message, and 5
    /// for a well-formed error. Only a success status with a non-empty mobile.id stores
    /// credentials. strToken is the same token that was sent as the bearer header.
    /// </summary>
    public void LoadRENVIZAMobileID(string strJsonData,String strToken)
    {
        try
        {
            String strHint = string.Empty;
            // Malformed JSON throws here and ends up in the catch below, not in the status checks.
            LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject<LitJson.JsonData>(strJsonData);
            if (null == jsonData ||
                !jsonData.Keys.Contains("status"))
            {
                strHint = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 1);
                MessageBoxController.OpenOKBox(strHint, null, null, MessageBoxController.PASSWORD.INVALID);
                return;
            }

            if (jsonData["status"].Equals("success"))
            {
                // Both levels are checked before indexing, because reading a missing key from the
                // nested mobile object would throw.
                if (!jsonData.Keys.Contains("mobile") || !jsonData["mobile"].Keys.Contains("id"))
                {
                    strHint = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 2);
                    MessageBoxController.OpenOKBox(strHint, null, null, MessageBoxController.PASSWORD.INVALID);
                    return;
                }

                if (string.IsNullOrEmpty(jsonData["mobile"]["id"].ToString()))
                {
                    strHint = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 3);
                    MessageBoxController.OpenOKBox(strHint, null, null, MessageBoxController.PASSWORD.INVALID);
                    return;
                }

                // The account id comes from the server reply, not from the SDK payload. It is
                // paired with the token that authorized the request.
                LoginData.SetAccountInfo(jsonData["mobile"]["id"].ToString(), strToken);
                // If the login UI is not open, the credentials are still stored but no login step
                // is triggered from here.
                if (null != UIControllerBase<LoginController>.Instance())
                {
                    UIControllerBase<LoginController>.Instance().OnSDKLogin();
                }
            }
            else
            {
                if (!jsonData.Keys.Contains("error_code") || !jsonData.Keys.Contains("error_message"))
                {
                    strHint = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 4);
                    MessageBoxController.OpenOKBox(strHint, null, null, MessageBoxController.PASSWORD.INVALID);
                    return;
                }
                // Here the server's error_message replaces the empty second argument used in the
                // other branches, so the box can show the server's own text.
                strHint = StrDictionary.GetClientDictionaryString("#{1757}", jsonData["error_message"], 21, 5);
                MessageBoxController.OpenOKBox(strHint, null, null, MessageBoxController.PASSWORD.INVALID);
                return;
            }
        }
        catch (System.Exception e)
        {
            // Any exception inside the parse or the checks only writes a log line. The player sees
            // no message box in that case.
            LogModule.ErrorLog(e.Message);
        }
    }

    /// <summary>
    /// Checks the token and then the configured URL, and each has its own trailing number (6 and 7)
    /// for the error box. It then issues the request and either reports the transport error (number
    /// 0) or hands the body to LoadRENVIZAMobileID.
    /// </summary>
    IEnumerator LoadMobileIDBySDKServer(string token)
    {
        if (string.IsNullOrEmpty(token))
        {
            string errorTip = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 6);
            MessageBoxController.OpenOKBox(errorTip, null, null, MessageBoxController.PASSWORD.INVALID);
            yield break;
        }

        if (string.IsNullOrEmpty(LoginData.SDKLoginUrl))
        {
            string errorTip = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 7);
            MessageBoxController.OpenOKBox(errorTip, null, null, MessageBoxController.PASSWORD.INVALID);
            yield break;
        }

        LogModule.DebugLog("LoadMobileIDBySDKServer");
        System.Collections.Generic.Dictionary<string, string> tempHeaders = new System.Collections.Generic.Dictionary<string, string>();
        // The scheme and a single space come before the token. For example, the token XYZ is sent
        // as "Bearer XYZ".
        tempHeaders.Add("Authorization", "Bearer " + token);
        // The same fixed User-Agent string is sent on every request, whatever the actual device
        // is.
        tempHeaders.Add("User-Agent", "Dalvik/1.6.0 (Linux; U; Android 4.4.2; Lenovo K920 Build/KVT49L)");

        // Unity's WWW issues a GET when no post data is given, so only the headers carry the
        // credentials.
        WWW www = new WWW(LoginData.SDKLoginUrl, null, tempHeaders);
        // The coroutine resumes after the request completes or fails.
        yield return www;

        // A non-empty error means the body is never parsed, even if the server returned one.
        if (!string.IsNullOrEmpty(www.error))
        {
            string errorTip = StrDictionary.GetClientDictionaryString("#{1757}", www.error, 21, 0);
            MessageBoxController.OpenOKBox(errorTip, null, null, MessageBoxController.PASSWORD.INVALID);
        }
        else
        {
            LoadRENVIZAMobileID(www.text, token);
        }
    }

    private void OnSDKLoginFail(string param)
    {
        LogModule.DebugLog("sdk:login fail " + param);
    }

    private void OnSDKLogout(string param)
    {
        // The credentials are cleared even while a scene is loading. Only the wider logout flow is
        // skipped during loading.
        LoginData.SetAccountInfo(string.Empty, string.Empty);
        if (!GameManager.LoadingScene)
        {
            GameManager.OnAccountLogout();
        }

        LogModule.DebugLog("sdk:logout " + param);
    }

    #endregion

    #region SDK充值

    private void OnSDKPaySuccess(string param)
    {
        LogModule.DebugLog("sdk:pay success " + param);
    }
    private void OnSDKPayFail(string param)
    {
        LogModule.DebugLog("sdk:pay fail " + param);
    }
    private void OnSDKPayCancel(string param)
    {
        LogModule.DebugLog("sdk:pay cancel " + param);
    }

    #endregion 

    #region Apple3DTouch
    void OnTouchBegin(string param)
    {
        LogModule.DebugLog("sdk:OnTouchBegin force = " + param);
    }

    void OnTouchMove(string param)
    {
        LogModule.DebugLog("sdk:OnTouchMove force = " + param);
    }

    void OnTouchEndOrCancel(string param)
    {
        LogModule.DebugLog("sdk:OnTouchEndOrCancel force = " + param);
    }
    #endregion

    #region Sougou语音识别返回
    /// <summary>
    /// Calls LeaveChatVoice first and fetches the recorded audio once. It then delivers the result
    /// and audio to exactly one receiver, the first match in this order: live show host,
    /// loudspeaker window (only if its send panel is active), chat info, chat frame (only if
    /// active), chat room (only if active), relation controller. If none match, the result is
    /// dropped.
    /// </summary>
    void OnSougouSpeechResult(string result)
    {
        if (null != GameManager.SoundManager)
        {
            GameManager.SoundManager.LeaveChatVoice();
        }

        // The buffer is read before routing, so every receiver branch gets the same bytes.
        byte[] bytes = PlatformHelper.SougouSpeechGetAudioBuffer();

        if (LiveShowHostLogic.Instance() != null)
            LiveShowHostLogic.Instance().OnSougouSpeechResult(result, bytes);
        else if (LoudSpeakerWindow.Instance() != null && LoudSpeakerWindow.Instance().m_LoudSpeakerSend.activeInHierarchy)
            LoudSpeakerWindow.Instance().OnSougouSpeechResult(result, bytes);
        else if (ChatInfoController.Instance() != null)
            ChatInfoController.Instance().OnSougouSpeechResult(result, bytes);
        else if (ChatFrameController.Instance() != null && ChatFrameController.Instance().gameObject.activeInHierarchy == true)
            ChatFrameController.Instance().OnSougouSpeechResult(result, bytes);
        else if (ChatRoomChatController.Instance() != null && ChatRoomChatController.Instance().gameObject.activeInHierarchy == true)
            ChatRoomChatController.Instance().OnSougouSpeechResult(result, bytes);
        else if (RelationController.Instance() != null)
            RelationController.Instance().OnSougouSpeechResult(result, bytes);
    }

    /// <summary>
    /// The chat frame is told about the error before the code is parsed, so it hears about
    /// non-numeric codes too.
    /// </summary>
    void OnSougouSpeechError(string errorcode)
    {
        if (null != GameManager.SoundManager)
        {
            GameManager.SoundManager.LeaveChatVoice();
        }
        if (ChatFrameController.Instance() != null && ChatFrameController.Instance().gameObject.activeInHierarchy == true)
            ChatFrameController.Instance().OnSougouSpeechError();

        int errorCode = -1;
        // A non-numeric code is logged as raw text and produces no notice.
        if (!int.TryParse(errorcode, out errorCode))
        {
            LogModule.DebugLog(errorcode);
            return;
        }

        // Codes 1 to 14 map to notice n + 2907. For example, code 4 shows notice 2911 and code 14
        // shows 2921. Any other number, including 0 or a negative value, is ignored.
        switch (errorCode)
        {
            case 1:	//	参数不合适
                Utils.CentreNotice(2908);
                break;
            case 2:	//	您已位于静音环境
                Utils.CentreNotice(2909);
                break;
            case 3:	//	限制应用使用网络
                Utils.CentreNotice(2910);
                break;
            case 4:	//	网络异常
                Utils.CentreNotice(2911);
                break;
            case 5:	//	录音时间太短
                Utils.CentreNotice(2912);
                break;
            case 6:	//	数据错误
                Utils.CentreNotice(2913);
                break;
            case 7:	//	连接超时
                Utils.CentreNotice(2914);
                break;
            case 8:	//	不支持的设备
                Utils.CentreNotice(2915);
                break;
            case 9:	//	扩展名错误
                Utils.CentreNotice(2916);
                break;
            case 10://	未提供参数
                Utils.CentreNotice(2917);
                break;
            case 11://	无法发起录音
                Utils.CentreNotice(2918);
                break;
            case 12://	无法识别这段音频
                Utils.CentreNotice(2919);
                break;
            case 13://	讯飞录音已结束
                Utils.CentreNotice(2920);
                break;
            case 14://	讯飞录音初始化失败
                Utils.CentreNotice(2921);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Unlike result routing, end of playback notifies every receiver that exists, not just the
    /// first match. No activeInHierarchy checks are made here.
    /// </summary>
    void OnSougouSpeechPlayerDidFinishPlaying()
    {
        if (null != GameManager.SoundManager)
        {
            GameManager.SoundManager.LeaveChatVoice();
        }

        if (ChatRoomChatController.Instance() != null)
            ChatRoomChatController.Instance().HandlePlayVoiceChatFinish();

        if (ChatInfoController.Instance() != null)
            ChatInfoController.Instance().HandlePlayVoiceChatFinish();

        if (ChatFrameController.Instance() != null)
            ChatFrameController.Instance().HandlePlayVoiceChatFinish();

        if (LoudSpeakerWindow.Instance() != null)
            LoudSpeakerWindow.Instance().HandlePlayVoiceChatFinish();

        if (RelationController.Instance() != null)
            RelationController.Instance().HandlePlayVoiceChatFinish();
    }
    #endregion



    void ExecuteQuickAction(string param)
    {
        LogModule.DebugLog("sdk:ExecuteQuickAction action = " + param);
        // A null action is skipped, so an action already stored in My3dTouchEnvent is not cleared
        // by a null callback.
        if (param != null)
        {
            GameManager.My3dTouchEnvent = param;
        }
    }

    void OnSaveImageToGallery()
    {
        Utils.CentreNotice(5078);
    }
    void OnBeginLiveShow()
    {
        // The root UI is opened only when no controller instance exists yet, so repeated callbacks
        // do not open it twice.
        if (null == iOSLiveShowController.Instance())
            UIManager.ShowUI(UIInfo.iOSLiveShowRoot);
    }

    void OnVerifyPhoneNum(string param)
    {
        // int.TryParse writes 0 into result on failure, so any non-numeric param ends up as 0 and
        // is ignored just like any value other than 1.
        int result = -1;
        int.TryParse(param,out result);
        if (1 == result)
        {
            string tail = PlatformHelper.CellphoneTail();
            if (string.IsNullOrEmpty(tail))
            {
                Utils.CentreNotice("#{4001}", false);
            }
            else
            {
                // Only the last four characters are sent. For example, "123456" becomes "3456",
                // while a tail such as "12" is sent unchanged.
                if (tail.Length > 4)
                {
                    tail = tail.Substring(tail.Length - 4, 4);
                }
                // The nested initializer sets phoneTail on the packet's existing data object
                // rather than assigning a new one.
                new CG_ASK_REVIEWBINDPHONEBONUS_PAK() { data = { phoneTail = tail, } }.SendPacket();
            }
            
        }
    }

    /// <summary>
    /// Records are separated by ';' and fields within a record by ','. A record needs at least four
    /// fields, and its second field must contain '='. For example, "a,k=v,b,c" calls
    /// SetSdkRechargeInfoRenviza("a","v","b","c"). A trailing ';' produces an empty one-field
    /// record, which is logged and skipped.
    /// </summary>
    void OnRenvizaRechargeInfoRet(string param)
    {
        string[] strArrayRechargeInfo = param.Split(';');
        for (int index = 0; index < strArrayRechargeInfo.Length; index++)
        {
            String[] strArrayRechargeInfoParam = strArrayRechargeInfo[index].Split(',');
            if (4 > strArrayRechargeInfoParam.Length)
            {
                Debug.Log("RenvizaRechargeInfoRet error! param invalid!");
                continue;
            }

            // Only the text between the first and second '=' is used. For example, "k=v=w" yields
            // "v".
            String[] strMoneyType = strArrayRechargeInfoParam[1].Split('=');
            if (2 > strMoneyType.Length)
            {
                Debug.Log("RenvizaRechargeInfoRet error! MoneyType invalid!");
                continue;
            }

            LoginData.SetSdkRechargeInfoRenviza(strArrayRechargeInfoParam[0].Trim(),
                strMoneyType[1].Trim(), strArrayRechargeInfoParam[2].Trim(), strArrayRechargeInfoParam[3].Trim());
        }
    }

    #region iOS Anchor

    void AnchorOnLoginFailed(string param)
    {
        LogModule.DebugLog("AnchorOnLoginFailed : " + param);
        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        // A missing AnchorMgr makes each anchor handler below return quietly, with no retry.
        if (anchorMgr == null)
            return;
        anchorMgr.OnResponseUserLogin(false, string.Empty);
    }

    void AnchorOnLoginSuccess(string param)
    {
        LogModule.DebugLog("AnchorOnLoginSuccess : " + param);
        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        if (anchorMgr == null)
            return;

        // The payload must be JSON with a "uuid" key. That value is passed on as a string without
        // any numeric parsing.
        LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject(param);
        string uuid = jsonData["uuid"].ToString();

        anchorMgr.OnResponseUserLogin(true, uuid);
    }

    /// <summary>
    /// The failure is reported against the room currently being entered, and then the opened-room
    /// list is requested again. The report comes before the refresh.
    /// </summary>
    void AnchorOnDoStartFailed(string param)
    {
        LogModule.DebugLog("AnchorOnDoStartFailed : " + param);
        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        if (anchorMgr == null)
            return;

        // 开播失败
        anchorMgr.OnResponseRoomPlay(false, anchorMgr.EnterRoomID);

        // 刷新当前开播房间列表
        anchorMgr.RequestOpenedRoomList();
    }

    void AnchorOnDoStartSuccess(string param)
    {
        LogModule.DebugLog("AnchorOnDoStartSuccess : " + param);
        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        if (anchorMgr == null)
            return;

        // 开播成功
        int roomId = anchorMgr.EnterRoomID;
        // The param carries the room id as a number. For example, "1203" reports room 1203.
        int.TryParse(param, out roomId);
        anchorMgr.OnResponseRoomPlay(true, roomId);
    }

    /// <summary>
    /// The artist's Uuid and Roomid must both parse as integers, or nothing is reported. Nick is
    /// passed on as is.
    /// </summary>
    void AnchorOnGetArtistInfoSuccess(string param)
    {
        LogModule.DebugLog("AnchorOnGetArtistInfoSuccess : " + param);
        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        if (anchorMgr == null)
            return;

        LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject(param);
        string artistUuid = jsonData["artist"]["Uuid"].ToString();
        string artistNick = jsonData["artist"]["Nick"].ToString();
        string artistRoomid = jsonData["artist"]["Roomid"].ToString();

        int uuid = 0;
        int roomId = 0;
        if (!int.TryParse(artistUuid, out uuid))
            return;

        if (!int.TryParse(artistRoomid, out roomId))
            return;

        anchorMgr.OnResponseActorInfo(uuid, artistNick, roomId);
    }

	void AnchorOnSendChatFailed(string param)
	{
		LogModule.DebugLog("AnchorOnSendChatFailed : " + param);
	}

	void AnchorOnSendChatSuccess(string param)
	{
		LogModule.DebugLog("AnchorOnSendChatSuccess : " + param);
	}

    void AnchorOnSendGiftFailed(string param)
    {
        LogModule.DebugLog("AnchorOnSendGiftFailed : " + param);
    }

    void AnchorOnSendGiftSuccess(string param)
    {
        LogModule.DebugLog("AnchorOnSendGiftSuccess : " + param);
    }

    void AnchorOnGetRoomListFailed(string param)
    {
        LogModule.DebugLog("AnchorOnGetRoomListFailed : " + param);
    }

    /// <summary>
    /// Builds a list of AnchorRoom from the "Rooms" array and hands it to AnchorMgr. The list is
    /// handed over even when it ends up empty.
    /// </summary>
    void AnchorGetRoomListSuccess(string param)
    {
        LogModule.DebugLog("AnchorGetRoomListSuccess : " + param);

        // 解析json数据到roomList
        if (string.IsNullOrEmpty(param))
            return;

        LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject(param);
        if (jsonData == null)
            return;

        // 保存返回的房间列表
        List<AnchorRoom> roomList = new List<AnchorRoom>();
        if (jsonData["Rooms"] != null)
        {
            for(int i=0; i < jsonData["Rooms"].Count; i++)
            {
                AnchorRoom room = new AnchorRoom();
                
                // Roomid
                object rawTemp = jsonData["Rooms"][i]["Roomid"];
                // The empty bodies are intended: the TryParse calls are there only to write into
                // the room's fields through out. A failed parse writes 0.
                if (rawTemp != null && int.TryParse(rawTemp.ToString(), out room.RoomId))
                {
                }
                // Subroomid
                object rawTemp2 = jsonData["Rooms"][i]["Subroomid"];
                if (rawTemp2 != null && int.TryParse(rawTemp2.ToString(), out room.SubRoomId))
                {
                }
                // Uuid
                string temp3 = jsonData["Rooms"][i]["Uuid"].ToString();
                if (temp3 != null && int.TryParse(temp3, out room.ActorInfoItem.ID))
                {
                }
                // Nick
                string temp4 = jsonData["Rooms"][i]["Nick"].ToString();
                room.ActorInfoItem.Nick = temp4;

                // 添加到列表中
                if (room.RoomId > 0)
                    roomList.Add(room);
            }
        }

        // 派发房间列表数据
        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        anchorMgr.OnResponseOpenedRoomList(roomList);
    }

    void AnchorOnNeedLogin(string param)
    {
        LogModule.DebugLog("AnchorOnNeedLogin : " + param);
    }

    void AnchorOnShouldUpdateArtistInfo(string param)
    {
        LogModule.DebugLog("AnchorOnShouldUpdateArtistInfo : " + param);
    }

    void AnchorOnFirstAudioFrameRendered(string param)
    {
        LogModule.DebugLog("AnchorOnFirstAudioFrameRendered : " + param);
    }

    /// <summary>
    /// The stop is reported as successful for the room being watched, and then the room list is
    /// refreshed.
    /// </summary>
    void AnchorOnReceiveArtistOffline(string param)
    {
        LogModule.DebugLog("AnchorOnReceiveArtistOffline : " + param);

        // 停止播放
        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        if (anchorMgr == null)
            return;

        anchorMgr.OnResponseRoomStop(true, anchorMgr.EnterRoomID);
        
        // 刷新当前开播房间列表
        anchorMgr.RequestOpenedRoomList();
    }

    /// <summary>
    /// Refreshes the room list and then asks to play the same EnterRoomID again, so the viewer
    /// rejoins the room under its new artist.
    /// </summary>
    void AnchorOnArtistChanged(string param)
    {
        LogModule.DebugLog("AnchorOnArtistChanged : " + param);
        // 重新播放
        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        if (anchorMgr == null)
            return;

        // 刷新当前开播房间列表
        anchorMgr.RequestOpenedRoomList();

        // 播放流地址
        anchorMgr.RequestRoomPlay(anchorMgr.EnterRoomID);
    }

    /// <summary>
    /// Each entry in the "Gifts" array is reported to AnchorMgr as a successful gift. Every listed
    /// key is read with ToString, so each entry is expected to carry all of them.
    /// </summary>
    void OnAnchorReceiveBarrage(string param)
    {
        LogModule.DebugLog("OnAnchorReceiveBarrage : " + param);
        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        if (anchorMgr == null)
            return;

        LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject(param);
        if (jsonData == null)
            return;

        if (jsonData["Gifts"] != null)
        {
            for (int i = 0; i < jsonData["Gifts"].Count; i++)
            {
                string giftFromNick = jsonData["Gifts"][i]["Fromnick"].ToString();
                string giftFromUuid = jsonData["Gifts"][i]["Fromuuid"].ToString();
                string giftCount = jsonData["Gifts"][i]["Giftcount"].ToString();
                string giftName = jsonData["Gifts"][i]["Giftname"].ToString();
                string giftLeaveMsg = jsonData["Gifts"][i]["Leavemsg"].ToString();
                string giftRoomId = jsonData["Gifts"][i]["Roomid"].ToString();
                string giftTimestamp = jsonData["Gifts"][i]["Timestamp"].ToString();
                string giftToNick = jsonData["Gifts"][i]["Tonick"].ToString();
                string giftToUuid = jsonData["Gifts"][i]["Touuid"].ToString();
                string giftType = jsonData["Gifts"][i]["Type"].ToString();
                
                // 发送者信息
                string senderTeamId = "-1";
                string senderGuildName = string.Empty;
                string senderProfession = "0";
                string senderGuid = "0";
                string senderSex = "0";
                string senderLevel = "1";
                string senderVipLevel = "0";

                if (jsonData["Gifts"][i]["Sender"] != null)
                {
                    senderTeamId = jsonData["Gifts"][i]["Sender"]["TeamId"].ToString();
                    senderGuildName = jsonData["Gifts"][i]["Sender"]["GuildName"].ToString();
                    senderProfession = jsonData["Gifts"][i]["Sender"]["Profession"].ToString();
                    senderGuid = jsonData["Gifts"][i]["Sender"]["SenderGuid"].ToString();
                    senderSex = jsonData["Gifts"][i]["Sender"]["Sex"].ToString();
                    senderLevel = jsonData["Gifts"][i]["Sender"]["Level"].ToString();
                    senderVipLevel = jsonData["Gifts"][i]["Sender"]["VipLevel"].ToString();
                }
                anchorMgr.OnResponseSendGift(true, giftFromUuid, giftFromNick, giftCount, giftName, 
                    giftLeaveMsg, giftToNick, senderTeamId, senderGuildName,
                    senderProfession, senderGuid, senderSex, senderLevel, senderVipLevel);
            }
        }
    }

    void OnAnchorWillResignActive(string param)
    {
        LogModule.DebugLog("OnAnchorWillResignActive : " + param);
        // Losing focus and going to the background both stop anchor playback through the static
        // AnchorHandleStop. Becoming active again does not restart it.
        AnchorManager.AnchorHandleStop();
    }

    void AnchorOnDidEnterBackground(string param)
    {
        LogModule.DebugLog("AnchorOnDidEnterBackground : " + param);
        AnchorManager.AnchorHandleStop();
    }

    void OnAnchorDidBecomeActive(string param)
    {
        LogModule.DebugLog("OnAnchorDidBecomeActive : " + param);
    }

    void OnWifiEnable(string param)
    {
        LogModule.DebugLog("OnWifiEnable : " + param);
        int ret = 0;
        // A non-numeric param is ignored. Any positive number counts as Wi-Fi enabled, and zero or
        // a negative number counts as disabled.
        if (!int.TryParse(param, out ret))
            return;

        if (null != AnchorChatWindow.Instance())
        {
            AnchorChatWindow.Instance().OnWifiEnable(ret > 0);
        }
    }

    #endregion iOS Anchor
}

/// <summary>
/// 为了测试多渠道使用
/// </summary>
public class WinSDKHelper
{
	public static int AppID = 1198;
	static IntPtr m_handle = IntPtr.Zero;

	public static IntPtr Init()
	{
		return m_handle;
	}

	public static uint GameStart()
	{
		return uint.MaxValue;
	}


	public static uint Login()
	{
        return uint.MaxValue;
    }

    public static string GetDeviceUDID()
    {
        string strID = "000000";
        return strID;
    }

	public static void MakePay(string payInfo)
	{
	}

	static void OnPayFinish()
	{
		LogModule.FileLog("Win Pay Finish");
	}

	static void OnRelogin()
	{
		// Same sequence as OnSDKLogout: the credentials are always cleared, and the logout flow
		// runs only when no scene is loading.
		LoginData.SetAccountInfo(string.Empty, string.Empty);
		if (!GameManager.LoadingScene)
		{
			GameManager.OnAccountLogout();
		}
	}

	/// <summary>
	/// Stores the uid and token, records the platform in LoginData and then pushes
	/// EVENT_WINSDK_LOGIN. The event is flagged as delayed with a delay of zero, so it goes through
	/// EventSystem's delayed path.
	/// </summary>
	static void OnLoginSuccess(string uid, string token, int platform, int channelId)
	{
		LoginData.SetAccountInfo(uid, token);
        LoginData.m_winPlatform = platform;
		GameEvent evt = new GameEvent(GlobeDefine.EVENT_DEFINE.EVENT_WINSDK_LOGIN);
		evt.IsDelay = true;
		evt.DelayTime = 0;
		Singleton<EventSystem>.GetInstance().PushEvent(evt);
	}

    static bool OnQuitGame(bool bForcible)
	{
		// Returns true whatever bForcible is.
		return true;
	}

	static void OnKickedOut()
	{
		// Being kicked out only disconnects the network here. The credentials are left in place.
		NetworkLogic.Disconnect();
	}

}


namespace Games.LogicObj
{
    /// <summary>
    /// Stateless helper. Every call recomputes the relation from the current main player, scene and
    /// player data.
    /// </summary>
    public class Reputation
    {
        /// <summary>
        /// Takes the base type from the relation table row for the target's Force, using the column
        /// for the main player's Force. For other players, PvP conditions can turn FRIEND into
        /// HOSTILE, and later rules can force FRIEND back. Without a main player or target the
        /// result is INVALID, and it stays INVALID when there is no relation row.
        /// </summary>
        public static GlobeDefine.REPUTATION_TYPE GetObjReputionType(Obj_Char objChar)
        {            
            if (ObjManager.MainPlayer == null)
            {
                return GlobeDefine.REPUTATION_TYPE.REPUTATION_INVALID;
            }
            if (objChar == null)
            {
                return GlobeDefine.REPUTATION_TYPE.REPUTATION_INVALID;
            }

			GlobeDefine.REPUTATION_TYPE type = GlobeDefine.REPUTATION_TYPE.REPUTATION_INVALID;
			Table.Tab_Relation relation = Table.TableManager.GetRelationByID(objChar.Force, 0);
			if (relation != null)
			{
				type = (GlobeDefine.REPUTATION_TYPE)relation.GetRelationbyIndex(ObjManager.MainPlayer.Force);
			}

            // The main player is always FRIEND, whatever the table says. This check comes after
            // the lookup, so the lookup result is discarded in that case.
            if (objChar.ObjType == GlobeDefine.OBJ_TYPE.OBJ_MAIN_PLAYER)
            {
                return GlobeDefine.REPUTATION_TYPE.REPUTATION_FRIEND;
            }

            if (objChar.IsOtherPlayer())
            {
                Obj_Player objOtherPlayer = objChar as Obj_Player;
                if (objOtherPlayer != null)
                {
                    // PvP overrides apply only when the table already says FRIEND and the current
                    // scene is not a copy scene. A table result of HOSTILE or NEUTRAL is kept as
                    // it is.
                    if (type == GlobeDefine.REPUTATION_TYPE.REPUTATION_FRIEND)
                    {
                        if (GameManager.CurActiveScene != null && !GameManager.CurActiveScene.IsCopyScene())
                        {
                            if (ObjManager.MainPlayer.IsCanPkWithTarget(objOtherPlayer))
                            {
                                type = GlobeDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                            }
                            else if (objOtherPlayer.InMainPlayerAttackList)
                            {
                                type = GlobeDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                            }
                            else if (objOtherPlayer.IsInMainPlayerWildDuelList || objOtherPlayer.IsInSelfWildDuelList)
                            {
                                type = GlobeDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                            }
                            else if (objOtherPlayer.IsMainPlayerDigUpTheHatchet())
                            {
                                type = GlobeDefine.REPUTATION_TYPE.REPUTATION_HOSTILE;
                            }
                            
                            //如果是队员
                            if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.IsHaveTeam() && GameManager.PlayerDataPool.IsTeamMem(objOtherPlayer.GUID))
                            {
                                type = GlobeDefine.REPUTATION_TYPE.REPUTATION_FRIEND;
                            }
                            //如果是配偶
                            if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.LoverGuid != ulong.MaxValue && GameManager.PlayerDataPool.LoverGuid == objOtherPlayer.GUID)
                            {
                                type = GlobeDefine.REPUTATION_TYPE.REPUTATION_FRIEND;
                            }

                            if (!Scene.ActiveSceneLogic.IsCanPK(GameManager.RunningScene))
                            {
                                type = GlobeDefine.REPUTATION_TYPE.REPUTATION_FRIEND;
                            }

                            if (ObjManager.MainPlayer.Level < 30 || objOtherPlayer.Level < 30)
                            {
                                type = GlobeDefine.REPUTATION_TYPE.REPUTATION_FRIEND;
                            }
                        }
                    }

                    // Protected transfer forces FRIEND even when the table result was not FRIEND.
                    if (objOtherPlayer.IsInProtectTransfor())
                    {
                        type = GlobeDefine.REPUTATION_TYPE.REPUTATION_FRIEND;
                    }

                    //攻城战为敌人，防守方为友方
                    if (GameManager.PlayerDataPool.IsHaveGuild() && ObjManager.MainPlayer.GuildGuid == objOtherPlayer.GuildGuid)
                    {
                        // Same-guild members are forced to FRIEND only in running scene 95, and
                        // only while GuildStuffFightData reports its tip as active.
                        if (GameManager.RunningScene == 95 && GuildStuffFightData.IsActiveTip())
                        {
                            type = GlobeDefine.REPUTATION_TYPE.REPUTATION_FRIEND;
                        }
                    }
                }
            }
            return type;
        }
        /// <summary>
        /// NEUTRAL counts as enemy as well as HOSTILE. The full computation can run twice, once for
        /// each comparison.
        /// </summary>
        public static bool IsEnemy(Obj_Char objChar)
        {
            if (GetObjReputionType(objChar) == GlobeDefine.REPUTATION_TYPE.REPUTATION_HOSTILE || GetObjReputionType(objChar) == GlobeDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only FRIEND counts. An INVALID result, for example with a null target, is neither
        /// friendly nor an enemy.
        /// </summary>
        public static bool IsFriendly(Obj_Char objChar)
        {
            if (GetObjReputionType(objChar) == GlobeDefine.REPUTATION_TYPE.REPUTATION_FRIEND)
            {
                return true;
            }
            return false;
        }
    }
}
