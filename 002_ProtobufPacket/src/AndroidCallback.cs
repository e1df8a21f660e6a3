using Games.Anchor;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class AndroidCallback : MonoBehaviour
{
    public const int INFO_START_LOGIN = 1000;
    public const int INFO_GAME_PARAM_ERROR = 1001;
    public const int INFO_LOGIN_SUCCESS = 1002;
    public const int INFO_LOGIN_FAIL = 1003;
    public const int INFO_ARTIST = 1004;
    public const int INFO_ARTIST_SUCCESS = 1005;
    public const int INFO_ARTIST_EMPTY = 1007;
    public const int INFO_PLAY_START = 1009;
    public const int INFO_PLAY_STOP = 1010;
    public const int INFO_BARRAGE_SUCCESS = 1018;
    public const int INFO_ARTIST_CHANGE = 4005;
    public const int INFO_ARTIST_OFFLINE = 4006;
    //Android发送信息
    private static AndroidCallback m_instance = null;
    public static AndroidCallback Instance()
    {
        return m_instance;
    }
    // Use this for initialization
    void Awake()
    {
        if (null != m_instance)
        {
            Destroy(gameObject);
            return;
        }

        m_instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void OnCallResult(string jsonstr)
    {
        JsonData jsonJD = JsonMapper.ToObject(jsonstr);

        string func = (string)jsonJD["func"];
        string json = (string)jsonJD["json"];


        if (func.Equals("onLogin"))
        {
            onLogin(json);
        }
        else if (func.Equals("onPay"))
        {
            onPay(json);
        }
        else if (func.Equals("onLogout"))
        {
            onLogout(json);
        }
        else if (func.Equals("onChangeAccount"))
        {
            onChangeAccount(json);
        }
        else if (func.Equals("onShare"))
        {
            onShare(json);
        }
        else if (func.Equals("onPaymentGoodInfoList"))
        {
            onPaymentGoodInfoList(json);
        }
    }
    private void onLogin(string param)
    {
        if (GameManager.LoadingScene)
        {
            return;
        }

        LogModule.DebugLog("sdk:login success");

        string[] args = param.Split(new char[1] { '\t' });
        if (2 != args.Length)
        {
            LogModule.ErrorLog("param error:" + param);
            return;
        }

        StartCoroutine(LoadMobileIDBySDKServer(args[1]));
    }

    public void LoadURGFMobileID(string strJsonData,string strToken)
    {
        try
        {
            string strErrorTip = string.Empty;
            JsonData jsonData = JsonMapper.ToObject<JsonData>(strJsonData);
            if (jsonData == null || !jsonData.Keys.Contains("status"))
            {
                strErrorTip = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 1);
                MessageBoxController.OpenOKBox(strErrorTip);
                return;
            }            
            if (jsonData["status"].Equals("success"))
            {
                if (!jsonData.Keys.Contains("mobile") || !jsonData["mobile"].Keys.Contains("id"))
                {
                    strErrorTip = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 2);
                    MessageBoxController.OpenOKBox(strErrorTip);
                    return;
                }
                if (string.IsNullOrEmpty(jsonData["mobile"]["id"].ToString()))
                {
                    strErrorTip = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 3);
                    MessageBoxController.OpenOKBox(strErrorTip);
                    return;
                }

                LoginData.SetAccountInfo(jsonData["mobile"]["id"].ToString(),strToken);
                if (null != LoginController.Instance())
                    LoginController.Instance().OnSDKLogin();
            }
            else
            {
                if (!jsonData.Keys.Contains("error_code") || !jsonData.Keys.Contains("error_message"))
                {
                    strErrorTip = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 4);
                    MessageBoxController.OpenOKBox(strErrorTip);
                    return;
                }
                strErrorTip = StrDictionary.GetClientDictionaryString("#{1757}",jsonData["error_message"], 21, 5);
                MessageBoxController.OpenOKBox(strErrorTip);
                return;
            }

        }
        catch (System.Exception ex)
        {
            LogModule.ErrorLog(ex.Message);
        }

    }

    //启动SDK服务器验证
    private IEnumerator LoadMobileIDBySDKServer(string token)
    {
        if (string.IsNullOrEmpty(token))
        {
            string strErrorTip = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 6);
            MessageBoxController.OpenOKBox(strErrorTip);
            yield break;
        }

        if (string.IsNullOrEmpty(LoginData.SDKLoginUrl))
        {            
            string strErrorTip = StrDictionary.GetClientDictionaryString("#{1757}", string.Empty, 21, 7);
            MessageBoxController.OpenOKBox(strErrorTip);
            yield break;
        }
        
        LogModule.DebugLog("LoadMobileIDBySDKServer start");

        Dictionary<string, string> tempHeaders = new Dictionary<string, string>();
        tempHeaders.Add("Authorization", "Bearer " + token);
        tempHeaders.Add("User-Agent", "Dalvik/1.6.0 (Linux; U; Android 4.4.2; Lenovo K920 Build/KVT49L)");

        WWW www = new WWW(LoginData.SDKLoginUrl, null, tempHeaders);
        yield return www; 
        if (!string.IsNullOrEmpty(www.error))
        {
            //错误处理
            string strErrorTip = StrDictionary.GetClientDictionaryString("#{1757}", www.error, 21,0);
            MessageBoxController.OpenOKBox(strErrorTip);
        }
        else
        {
            //用SDK提供的user登陆
            LoadURGFMobileID(www.text, token);
        }
    }

    private void OnSDKLogout(string param)
    {
        StartCoroutine(StartLogout());
        LogModule.DebugLog("sdk:logout " + param);
    }

    IEnumerator StartLogout()
    {
        yield return new WaitForSeconds(1);

        LoginData.SetAccountInfo(string.Empty, string.Empty);
        if (!GameManager.LoadingScene)
            GameManager.OnAccountLogout();
    }

    private void onPay(string param)
    {
    }

    private void onLogout(string jsonLogoutMsg)
    {
        Application.Quit();
    }

    private void onChangeAccount(string jsonLogoutMsg)
    {
    }

    private void onShare(string json)
    {
    }

    
    private void onPaymentGoodInfoList(string goods)
    {    
    }

    
    void OnPhotoBePickedUp(string path)
    {
        if (RelationController.Instance()  && RelationController.Instance().m_SelfPersonalSpace != null)
        {
            RelationController.Instance().m_SelfPersonalSpace.OnPhotoBePickedUp(path);
        }
    }

    void OnSaveImageToGallery(string info)
    {
        Utils.CentreNotice("#{5078}");                
    }

    void OnUTPicUploadSuccess(string param)
    {
        LogModule.DebugLog("UTsdk:UPload success " + param);

        if (RelationController.Instance())
        {
            RelationController.Instance().OnSuccessUploadAndroindCallBack(param);
        }
    }

    void OnUTPicUploadFailed(string param)
    {
        LogModule.DebugLog("UTsdk:UPload Failed " + param);

        if (RelationController.Instance())
        {
            RelationController.Instance().OnFailedToUploadPic(param);
        }
    }

    void OnUTPicDelSuccess(string param)
    {
        LogModule.DebugLog("UTsdk:DelPic success " + param);

        if (RelationController.Instance())
        {
            RelationController.Instance().OnSuccessToDelPic(param);
        }
    }

    void OnUTPicDelFailed(string param)
    {
        LogModule.DebugLog("UTsdk:DelPic Failed " + param);

        if (RelationController.Instance())
        {
            RelationController.Instance().OnFailedToDelPic(param);
        }
    }

    void OnUrgfRechargeInfoRet(string param)
    {
        string[] args = Regex.Split(param,"&&");
        for (int i = 0; i< args.Length; i++)
        {
            string[] itemArgs = Regex.Split(args[i],"@@");
            if(itemArgs.Length < 2)
            {
                Debug.Log("UrgfRechargeInfoRet error! param invalid!");
            }            
            else
            {
                LoginData.SetSdkRechargeInfoUrgf(itemArgs[0].Trim(), string.Empty,string.Empty,itemArgs[1].Trim());
            }
        }
    }

    #region 盈拓SDK内容
    public void OnPause(string param)
    {
        LogModule.DebugLog("OnPause : " + param);

        //无论界面是连接房间(正在连接房间和已经进入房间的时候)都需要将这个状态置为停止态勾
        AnchorManager.AnchorHandleStop();
    }

    public void OnResume(string param)
    {
        LogModule.DebugLog("OnResume : " + param);
    }

    public void OnStop(string param)
    {
        LogModule.DebugLog("OnStop : " + param);
    }

    public void OnAnchorDoStartSuccess(string param)
    {
        LogModule.DebugLog("OnAnchorDoStartSuccess : " + param);

        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        if (anchorMgr == null)
        { return; }

        anchorMgr.OnResponseRoomPlay(true, anchorMgr.PendingPlayRoomID);
    }

    public void OnAnchorDoStartFailed(string param)
    {
        LogModule.DebugLog("OnAnchorDoStartFailed : " + param);

        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        if (anchorMgr == null)
        { return; }

        anchorMgr.RequestOpenedRoomList();
        anchorMgr.OnResponseRoomPlay(false, anchorMgr.EnterRoomID);
    }

    public void OnAnchorSendChatSuccess(string param)
    {
        LogModule.DebugLog("OnAnchorSendChatSuccess : " + param);
    }

    public void OnAnchorSendChatFailed(string param)
    {
        LogModule.DebugLog("OnAnchorSendChatFailed : " + param);
    }
    public void OnAnchorSendGiftSuccess(string param)
    {
        LogModule.DebugLog("OnAnchorSendGiftSuccess : " + param);
    }

    public void OnAnchorSendGiftFailed(string param)
    {
        LogModule.DebugLog("OnAnchorSendGiftFailed : " + param);
    }

    public void OnAnchorGetRoomListSuccess(string param)
    {
        LogModule.DebugLog("OnAnchorGetRoomListSuccess : " + param);
        if(string.IsNullOrEmpty(param)) 
        { return; } 

        JsonData roomList = JsonMapper.ToObject(param);
        if(roomList == null)
        { return; }

        List<AnchorRoom> resultList = new List<AnchorRoom>() ;

        for(int i = 0; i < roomList.Count; i++ )
        {
            AnchorRoom anchorRoom = new AnchorRoom();

            #if UNITY_IPHONE || UNITY_ANDROID
                object obj = roomList[i]["roomId"];
                int intVal;
                if(obj != null && int.TryParse(obj.ToString(),out intVal))
                {
                    anchorRoom.RoomId = intVal;
                }

                object obj2 = roomList[i]["subRoomId"];
                int intVal2;
                if(obj2 != null && int.TryParse(obj2.ToString(),out intVal2))
                {
                    anchorRoom.SubRoomId = intVal2;
                }

                string uuid = roomList[i]["Uuid"].ToString();
                int intVal3;
                if(uuid != null && int.TryParse(uuid,out intVal3))
                {
                    anchorRoom.ActorInfoItem.ID = intVal3;
                }

                string nick = roomList[i]["Nick"].ToString();
                anchorRoom.ActorInfoItem.Nick = nick;
            #endif

            if (anchorRoom.RoomId > 0)
            {
                resultList.Add(anchorRoom);
            }
        }

        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        
            anchorMgr.OnResponseOpenedRoomList(resultList);

    }

    public void OnAnchorCallbackInfo(string param)
    {
        LogModule.DebugLog("OnAnchorCallbackInfo : " + param);



        AnchorManager anchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        if (anchorMgr == null)
        { return; }

        if (param == null)
        { return; }

        int code = 0;
        string infoParam = string.Empty;

        string[] infoArray = param.Split(new char[] { '\t' });
        if (infoArray == null || infoArray.Length == 0)
        { return; }

        if (infoArray.Length == 1)
        {
            try
            {
                code = Convert.ToInt32(infoArray[0]);
            }
            catch (Exception e)
            {
                LogModule.DebugLog(e.StackTrace);
            }
        }
        else
        {
            try
            {
                code = Convert.ToInt32(infoArray[0]);
            }
            catch (Exception e)
            {
                LogModule.DebugLog(e.StackTrace);

            }

            infoParam = infoArray[1];
        }
        
        switch (code)
        {
            case INFO_START_LOGIN: 
                {
                    break;
                }
            case INFO_GAME_PARAM_ERROR:
                {
                    break;
                }
            case INFO_LOGIN_SUCCESS:
                {
                    if (infoParam != null)
                    {
                        anchorMgr.OnResponseUserLogin(true, infoParam);
                    }
                    break;
                }
            case INFO_LOGIN_FAIL:
                {
                    anchorMgr.OnResponseUserLogin(false, string.Empty);
                    break;
                }
            case INFO_ARTIST:
                {
                    break;
                }
            case INFO_ARTIST_SUCCESS:
                {
                    if (infoParam != null)
                    {
                        int roomUUid = 0;
                        string roomNick = string.Empty;
                        int roomType = 0;

                        string[] temp = infoParam.Split(new char[] { ',' });
                        if (temp == null || temp.Length == 0)
                        { return; }

                        if (temp.Length >= 1)
                        {
                            if (!int.TryParse(temp[0], out roomUUid)) { return; }
                          
                            if (temp.Length >= 2)
                            {
                                roomNick = temp[1];
                            }
                            if (temp.Length >= 3)
                            {
                                if (!int.TryParse(temp[2], out roomType)) { return; }
                            }
                        }

                        anchorMgr.PendingPlayRoomID = roomType;
                        anchorMgr.OnResponseActorInfo(roomUUid, roomNick, roomType);
                    }
                    break;
                }

            case INFO_ARTIST_EMPTY:
                {
                    anchorMgr.OnResponseActorInfo(0, string.Empty, anchorMgr.EnterRoomID);
                    anchorMgr.RequestOpenedRoomList();
                    break;
                }
            case INFO_ARTIST_CHANGE:
                {
                    anchorMgr.OnResponseRoomPlay(true, anchorMgr.EnterRoomID);
                    anchorMgr.RequestOpenedRoomList();
                    break;
                }

            case INFO_ARTIST_OFFLINE:
                {
                    anchorMgr.OnResponseRoomStop(true, anchorMgr.EnterRoomID);
                    anchorMgr.RequestOpenedRoomList();
                    break;
                }
            case INFO_PLAY_START:
                {
                    anchorMgr.OnResponseRoomPlay(true, anchorMgr.PendingPlayRoomID);
                    break;
                }
            case INFO_PLAY_STOP:
                {
                    anchorMgr.OnResponseRoomStop(true, anchorMgr.EnterRoomID);
                    break;
                }
            case INFO_BARRAGE_SUCCESS:
                {
                    LogModule.DebugLog("INFO_BARRAGE_SUCCESS : " + infoParam);

                    JsonData val = JsonMapper.ToObject(infoParam);
                    if (val["Gifts"] != null)
                    {
                        for (int i = 0; i < val["Gifts"].Count; i++)
                        {
                            string fromNick = val["Gifts"][i]["Fromnick"].ToString();
                            string fromUuid = val["Gifts"][i]["Fromuuid"].ToString();
                            string giftCount = val["Gifts"][i]["Giftcount"].ToString();
                            string giftName = val["Gifts"][i]["Giftname"].ToString();
                            string leaveMsg = val["Gifts"][i]["Leavemsg"].ToString();
                            string roomId = val["Gifts"][i]["Roomid"].ToString();
                            string timeStamp = val["Gifts"][i]["Timestamp"].ToString();
                            string toNick = val["Gifts"][i]["Tonick"].ToString();
                            string toUuid = val["Gifts"][i]["Touuid"].ToString();
                            string giftType = val["Gifts"][i]["Type"].ToString();

                            string teamId = "-1";
                            string guildName = string.Empty;
                            string profession = "0";
                            string senderGuid = "0";
                            string sex = "0";
                            string level = "1";
                            string vipLevel = "0";

                            if (val["Gifts"][i]["Sender"] != null)
                            {
                                teamId = val["Gifts"][i]["Sender"]["TeamId"].ToString();
                                guildName = val["Gifts"][i]["Sender"]["GuildName"].ToString();
                                profession = val["Gifts"][i]["Sender"]["Profession"].ToString();
                                senderGuid = val["Gifts"][i]["Sender"]["SenderGuid"].ToString();
                                sex = val["Gifts"][i]["Sender"]["Sex"].ToString();
                                level = val["Gifts"][i]["Sender"]["Level"].ToString();
                                vipLevel = val["Gifts"][i]["Sender"]["VipLevel"].ToString();
                            }
                            
                            anchorMgr.OnResponseSendGift(true, fromUuid, fromNick, giftCount, giftName, leaveMsg, toNick,
                                                    teamId, guildName, profession, senderGuid, sex, level, vipLevel);
                        }
                    }


                    break;
                }
        }
    }

    #endregion 盈拓SDK



    public void OnWifiEnable(string param)
    {
        LogModule.DebugLog("OnWifiEnable : " + param);

        int val = 0;
        if (!int.TryParse(param, out val))
            return ;

        if (null != AnchorChatWindow.Instance())
        {
            AnchorChatWindow.Instance().OnWifiEnable((val > 0));
        }
    }

}
