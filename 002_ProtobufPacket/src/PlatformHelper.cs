using UnityEngine;

public class PlatformHelper {
    private static int _getGameVersion()
    {
        string strResult = AndroidHelper.platformHelper("getGameVersion", string.Empty);
        return int.Parse(strResult);
    }

    public static int GetGameVersion()
    {
        return _getGameVersion();
    }

    private static int _getProgramVersion()
    {
        string strResult = AndroidHelper.platformHelper("getProgramVersion", string.Empty);
        return int.Parse(strResult);
    }

    public static int GetProgramVersion()
    {
        return _getProgramVersion();
    }

    private static int _getBuildVersion()
    {
        string strResult = AndroidHelper.platformHelper("getBuildVersion", string.Empty);
        return int.Parse(strResult);
    }

    public static int GetBuildVersion()
    {
        return _getBuildVersion();
    }

    private static string _getChannelName()
    {
        string strResult = AndroidHelper.platformHelper("getChannelName", string.Empty);
        return strResult;
    }

    public static string GetChannelName()
    {
        return _getChannelName();
    }

    private static bool _isEnableDebugMode()
    {
        string strResult = AndroidHelper.platformHelper("isEnableDebugMode", string.Empty);
        return strResult.Equals("1") ? true : false;
    }

    public static bool IsEnableDebugMode()
    {
        return _isEnableDebugMode();
    }

    private static string _getDeviceUDID()
    {
        string strResult = AndroidHelper.platformHelper("getDeviceUDID", string.Empty);
        return strResult;
    }

    public static string GetDeviceUDID()
    {
        return _getDeviceUDID();
    }

    private static bool _isEnableUpdate() 
    {
        string strResult = AndroidHelper.platformHelper("isEnableUpdate", string.Empty);
        return strResult.Equals("1") ? true : false;
    }

    public static bool IsEnableUpdate()
    {
        return _isEnableUpdate();
    }

    private static string _getAppUpdatePath() 
    {
        return AndroidHelper.platformHelper("getAppUpdatePath", string.Empty);
    }

    public static string GetAppUpdatePath()
    {
        return _getAppUpdatePath();
    }

    private static string _getServerListPath() 
    {
        return AndroidHelper.platformHelper("getServerListPath", string.Empty);
    }

    public static string GetServerListPath()
    {
        return _getServerListPath();
    }

    private static string _getResFolderPath()
    {
        return AndroidHelper.platformHelper("getResFolderPath", string.Empty);
    }

    public static string GetResFolderPath()
    {
        string version = GetGameVersion().ToString();
        string prog = GetProgramVersion().ToString();
        string strCacheFolder = _getResFolderPath() + "_" + version + "_" + prog;
        return strCacheFolder;
    }

    private static bool _isLogToScreen() 
    {
        string strResult = AndroidHelper.platformHelper("isLogToScreen", string.Empty);
        return strResult.Equals("1") ? true : false;
    }

    public static bool IsLogToScreen()
    {
        return _isLogToScreen();
    }

    private static void _gameStart()
    {
        // android helper.
        if (null == AndroidHelper.Instance())
        {
            AssetManager.LoadObj("Prefab/Logic/AndroidHelper", "AndroidHelper");
        }
    }

    public static void GameStart()
    {
        _gameStart();
    }

    private static int _getNetworkState()
    {
        string strResult = AndroidHelper.platformHelper("getNetworkState", string.Empty);
        return int.Parse(strResult);
    }

    public enum NetworkState
    {
        S_CLOSE = 0,	// 网络关闭状态。
        S_2G = 1,			// 2G 网络开启。
        S_3G = 2,			// 3G 网络开启。
        S_4G = 3,			// 4G 网络开启。
        S_WIFI = 4,		// WIFI 网络开启。
        UNKNOWN = 5,
    }

    public static NetworkState GetNetworkState()
    {
        int nRet = _getNetworkState();
        if(RuntimePlatform.IPhonePlayer == Application.platform || RuntimePlatform.Android == Application.platform)
        {
            if (0 == nRet)
            {
                return NetworkState.S_CLOSE;
            }
            else if (1 == nRet)
            {
                return NetworkState.S_2G;
            }
            else if (2 == nRet)
            {
                return NetworkState.S_3G;
            }
            else if (3 == nRet)
            {
                return NetworkState.S_4G;
            }
            else if (5 == nRet)
            {
                return NetworkState.S_WIFI;
            }
            else
            {
                return NetworkState.UNKNOWN;
            }
        }
        else
        {
            return NetworkState.S_WIFI;
        }
    }

    private static float _getBattaryLevel() 
    {
        string strResult = AndroidHelper.platformHelper("getBattaryLevel", string.Empty);
        return float.Parse(strResult);
    }

    public static float GetBattaryLevel()
    {
        return _getBattaryLevel();
    }

    // camera & photo api.
    private static void _pickImage(string name) 
    {
        AndroidHelper.doSdk("pickImage", name);
    }

    public static void PickImage(string name)
    {
        _pickImage(name);
    }

    //Login & User Center API
    private static void _sdkLogin()
    {
        AndroidHelper.doSdk("doLogin",string.Empty);
    }

    public static void SDKLogin()
    {
        _sdkLogin();
    }

    private static void _sdkLogout() 
    {
        AndroidHelper.doSdk("doLogout",string.Empty);
    }

    public static void SDKLogout()
    {
        _sdkLogout();
    }

    // only sdk support
    private static void _enterUserCenter() 
    {
        
    }

    public static void EnterUserCenter()
    {
        _enterUserCenter();
    }

    private static void _enterAppBBS() 
    {

    }

    public static void EnterAppBBS()
    {
        _enterAppBBS();
    }

    //iso 录制
    private static void _beginScreenRecord() 
    {
 
    }

    public static void BeginScreenRecord()
    {
        _beginScreenRecord();
    }

    private static void _stopScreenRecord() 
    {

    }

    public static void StopScreenRecord()
    {
        _stopScreenRecord();
    }

    private static bool _isScreenRecording()
    {
        return false;
    }

    public static bool IsScreenRecording()
    {
        return _isScreenRecording();
    }

    //搜狗语音功能
    private static void _sgStartRecording()
    {
        AndroidHelper._sgStartRecording();
    }
    public static void SougouSpeechStartRecording()
    {
        if (null != GameManager.SoundManager)
        {
            GameManager.SoundManager.EnterChatVoice();
        }

        _sgStartRecording();
    }

    private static void _sgStopRecording()
    {
        AndroidHelper._sgStopRecording();
    }
    public static void SougouSpeechStopRecording()
    {
        if (null != GameManager.SoundManager)
        {
            GameManager.SoundManager.LeaveChatVoice();
        }

        _sgStopRecording();
    }

    private static void _sgCancelRecording()
    {
        AndroidHelper._sgCancleRecording();
    }
    public static void SougouSpeechCancelRecording()
    {
        if (null != GameManager.SoundManager)
        {
            GameManager.SoundManager.LeaveChatVoice();
        }
        _sgCancelRecording();
    }

    private static void _sgPlayAudioBuffer(byte[] buffer, int length)
    {
        AndroidHelper._sgPlayAudioBuffer(buffer);
    }
    public static void SougouSpeechPlayAudioBuffer(byte[] buffer)
    {
        if (null != GameManager.SoundManager)
        {
            GameManager.SoundManager.EnterChatVoice();
        }
        _sgPlayAudioBuffer(buffer, buffer.Length);
    }

    private static int _sgGetAudioBufferLength()
    {
        return AndroidHelper._sgGetAudioBufferLength();
    }
    public static int SougouSpeechGetAudioBufferLength()
    {
        return _sgGetAudioBufferLength();
    }
    public static byte[] SougouSpeechGetAudioBuffer()
    {
        return AndroidHelper._sgGetAudioBuffer();
    }

    private static double _sgGetSpeexDuration(int length)
    {
        return AndroidHelper._sgGetSpeexDuration(length);
    }
    public static double SougouSpeechGetSpeexDuration(int length)
    {
        return _sgGetSpeexDuration(length);
    }

    //tencent share
    private static void _ShareMoments(string path, string info)
    {
        AndroidHelper.doSdk("ShareMoments", path + "#" + info);
    }

    public static void ShareMoments(string path, string info)
    {
        _ShareMoments(path, info);
    }

    private static void _ShareWeiChat(string path, string info)
    {
        AndroidHelper.doSdk("ShareWeiChat", path + "#" + info);
    }

    public static void ShareWeiChat(string path, string info)
    {
        _ShareWeiChat(path, info);
    }

    private static void _ShareWeiBo(string path, string info)
    {
        AndroidHelper.doSdk("ShareWeiBo", path + "#" + info);
    }

    public static void ShareWeiBo(string path, string info)
    {
        _ShareWeiBo(path, info);
    }

    private static void _ShareQQZone(string path, string info)
    {
        AndroidHelper.doSdk("ShareQQZone", path + "#" + info);
    }

    public static void ShareQQZone(string path, string info)
    {
        _ShareQQZone(path, info);
    }

    private static void _ShareFacebook(string path, string info)
    {
        AndroidHelper.doSdk("ShareFacebook", path + "#" + info);
    }

    public static void ShareFacebook(string path, string info)
    {
        _ShareFacebook(path, info);
    }

    private static void _ShareLine(string path, string info)
    {
        AndroidHelper.doSdk("ShareLine", path + "#" + info);
    }

    public static void ShareLine(string path, string info)
    {
        _ShareLine(path, info);
    }

    private static void _recordEvent(string strEvent)
    {
        AndroidHelper.doSdk("RecordEvent", strEvent);
    }

    public static void RecordEvent(string strEvent)
    {
        _recordEvent(strEvent);
    }

    private static string _getCDNUrlList()
    {
        return AndroidHelper.platformHelper("getCDNUrlList", string.Empty);
    }

    public static string GetCDNUrlList()
    {
        return _getCDNUrlList();
    }

    private static string _getCDNIP()
    {
        return AndroidHelper.platformHelper("getCDNIP", string.Empty);
    }

    public static string GetCDNIP()
    {
        return _getCDNIP();
    }

    private static void _SaveImageToGallery(string path)
    {
        AndroidHelper.doSdk("SaveImageToGallery", path);
    }

    public static void SaveImageToGallery(string path)
    {
        _SaveImageToGallery(path);

        ShareRootLogic.Mis_BeginShare();
    }

    //cellphone category
    private static string _cellphoneTail()
    {
        return AndroidHelper.platformHelper("cellphoneTail", string.Empty);
    }
    public static string CellphoneTail()
    {
        return _cellphoneTail();
    }

    private static string _bindCellphoneIfNeed()
    {
        return AndroidHelper.platformHelper("bindCellphoneIfNeed", string.Empty);
    }
    public static string BindCellphoneIfNeed()
    {
        return _bindCellphoneIfNeed();
    }

    private static void _verifyCellphone()
    {
        AndroidHelper.platformHelper("VerifyCellphone", string.Empty);
    }
    public static void VerifyCellphone()
    {
        _verifyCellphone();
    }

    // screen brightness
    private static float _getBrightness()
    {
        string strResult = AndroidHelper.platformHelper("getBrightness", string.Empty);
        return float.Parse(strResult);
    }
    public static float GetBrightness()
    {
        return _getBrightness();
    }

    private static void _setBrightness(float fBrightness)
    {
        AndroidHelper.platformHelper("setBrightness", fBrightness.ToString());
    }
    public static void SetBrightness(float fBrightness)
    {
        _setBrightness(fBrightness);
    }

    private static string _getNoticePath()
    {
        string strResult = AndroidHelper.platformHelper("getNoticePath", string.Empty);
        
        return strResult;
    }

    public static string GetNoticePath()
    {
        return _getNoticePath();
    }

    private static void _UploadUTPic(string APPID, string filePath, string BUCKET, string FILEDID, string PHOTO_SIGN)
    {
        AndroidHelper._UploadUTPic(APPID, filePath, BUCKET, FILEDID, PHOTO_SIGN);
    }

    public static void UploadUTPic(string APPID, string filePath, string BUCKET, string FILEDID, string PHOTO_SIGN)
    {
        _UploadUTPic(APPID, filePath, BUCKET, FILEDID, PHOTO_SIGN);
    }

    private static void _DelUTPic(string APPID, string BUCKET, string FILEDID, string PHOTO_SINGLE_SIGN)
    {
        AndroidHelper._DelUTPic(APPID, BUCKET, FILEDID, PHOTO_SINGLE_SIGN);
    }

    public static void DelUTPic(string APPID, string BUCKET, string FILEDID, string PHOTO_SINGLE_SIGN)
    {
        _DelUTPic(APPID, BUCKET, FILEDID, PHOTO_SINGLE_SIGN);
    }

    public enum PayResult
    {
        SUCCESS = 0,
        UNSPPORTED,
        NULLPARAM,
        FORMATERROR,
        NOPAYINFO,
        LOSTPARAM,
        UNDEFINE,
        OK = SUCCESS
    }
    private static int _makePay(string paramInfo)
    {
        AndroidHelper.doSdk("doPay", paramInfo);

        return 0;//default
    }

    public static PayResult MakePay(string paramInfo)
    {
        int nRes = _makePay(paramInfo);
        if (nRes >= (int)PayResult.UNDEFINE)
        {
            return PayResult.UNDEFINE;
        }
        return (PayResult)nRes;
    }

    //获取当前充值
    private static int _getRechargeGroup()
    {
        string strResult = AndroidHelper.platformHelper("getRechargeGroup", string.Empty);
        return int.Parse(strResult);
    }
    public static int GetRechargeGroup()
    {
        return _getRechargeGroup();
    }

    private static string _getServerStopTipPath()
    {
        string strResult = AndroidHelper.platformHelper("getServerStopTipPath", string.Empty);

        return strResult;
    }

    public static string GetServerStopTipPath()
    {
        return _getServerStopTipPath();
    }

    private static string _getDeviceToken()
    {
        string strResult = AndroidHelper.platformHelper("getDeviceUDID", string.Empty);
        return strResult;
    }

    public static string GetDeviceToken()
    {
        return _getDeviceToken();
    }

    private static void _OnRoleCreat(string roleData)
    {
        AndroidHelper.doSdk("OnRoleCreat", roleData);
    }
    private static void _OnRoleLogin(string roleData)
    {
        AndroidHelper.doSdk("OnRoleLogin", roleData);
    }
    private static void _OnRoleLevelUp(string roleData)
    {
        AndroidHelper.doSdk("OnRoleLevelUp", roleData);
    }

    public static void OnRoleCreat(string roleData)
    {
        _OnRoleCreat(roleData);
    }
    public static void OnRoleLogin(string roleData)
    {
        _OnRoleLogin(roleData);
    }
    public static void OnRoleLevelUp(string roleData)
    {
        _OnRoleLevelUp(roleData);
    }

    private static void _OpenSurvey(string url)
    {
        AndroidHelper.doSdk("OpenSurvey", url);
    }

    public static void OpenSurvey(string url)
    {
        _OpenSurvey(url);
    }

    private static string _tryConvIP(string strIP)
    {
        return strIP;
    }

    public static string TryConvIP(string orgIP)
    {
        if(orgIP.Contains(":"))
        {
            return orgIP;
        }
        string strConv = _tryConvIP(orgIP);
        if (string.IsNullOrEmpty(strConv))
        {
            return orgIP;
        }
        return strConv;
    }


    //3DTouch
    private static string _get3DTouchParam()
    {
        return string.Empty;
    }
    private static void _set3DTouchParam(string param)
    {
    }
    public static string Get3DTouchParam()
    {
        return _get3DTouchParam();
    }

    public static void Set3DTouchParam(string param)
    {
        _set3DTouchParam(param);
    }

    private static void _CopyToClipboard(string text)
    {
        AndroidHelper.doSdk("CopyToClipboard", text);
    }

    public static void CopyToClipboard(string text)
    {
        _CopyToClipboard(text);
    }

    private static int _getMediaID() 
    {
        string strResult = AndroidHelper.platformHelper("GetMediaID", string.Empty);
        return int.Parse(strResult);
    }

    public static int GetMediaID()
    {
        return _getMediaID();
    }

    private static string _getResErrorTipPath()
    {
        return AndroidHelper.platformHelper("getResErrorTipPath", string.Empty);
    }

    public static string GetResErrorTipPath()
    {
        return _getResErrorTipPath();
    }

    private static void _showNotice()
    {
        
    }

    public static void ShowNotice()
    {
        _showNotice();
    }

    // 开始直播
    private static void _beginLiveShow()
    {

    }
	
	public static void BeginLiveShow()
    {
        _beginLiveShow();
    }

    private static void _stopLiveShow()
    {

    }

    public static void StopLiveShow()
    {
        _stopLiveShow();
    }

    // 暂停直播
    private static void _pauseLiveShow()
    {
 
    }

    public static void PauseLiveShow()
    {
        _pauseLiveShow();
    }

    //// 恢复直播
    private static void _resumeLiveShow()
    {
 
    }

    public static void ResumeLiveShow()
    {
        _resumeLiveShow();
    } 

    // 直播中？
    private static bool _isLiveShowing()
    {
        return false;
    }
	
    public static bool IsLiveShowing()
    {
        return _isLiveShowing();
    }
	
	//mic相关
	private static bool _isLiveShowEnableMic()
    {
        return false;
    }

    public static bool IsLiveShowMicEnable()
    {
        return _isLiveShowEnableMic();
    }


    // camera相关
    private static bool _isLiveShowEnableCamera()
    {
        return false;
    }

    public static bool IsLiveShowCameraEnable()
    {
        return _isLiveShowEnableCamera();
    }

    // 暂停中？
    private static bool _isLiveShowPause()
    {
        return false;
    }

    public static bool IsLiveShowPause()
    {
        return _isLiveShowPause();
    }
   
    // mic相关
    private static bool _enableLiveShowMic(bool bEnable)
    {
        return false;
    }

    public static bool SetLiveShowMicEnable(bool bEnable)
    {
        return _enableLiveShowMic(bEnable);
    }

    // camera相关
    private static bool _enableLiveShowCamera(bool bEnable)
    {
        return false;
    }

    public static bool SetLiveShowCameraEnable(bool bEnable)
    {
        return _enableLiveShowCamera(bEnable);
    }


    public static void MakeVibrate()
    {
        if (!PlayerPreferenceData.IsUseVibrate)
            return;
#if UNITY_ANDROID || UNITY_IPHONE
        Handheld.Vibrate();
#endif
    }

    //5.9获取设备摄影头拍照

    private static void _seeQRCode()
    {
        AndroidHelper.doSdk("seeQRCode", string.Empty);
    }
	public static void SeeQRCode()
    {
        _seeQRCode();
    }

    //////////// Anchors APIs //////////////
    private static int _reqCount()
    {
        return 1;
    }

    public static int ReqCount()
    {
        return _reqCount();
    }

    private static string _reqSource()
    {
        return AndroidHelper.platformHelper("reqSource", string.Empty);
    }

    public static string ReqSource()
    {
        return _reqSource();
    }

    private static string _reqOption()
    {
        return AndroidHelper.platformHelper("reqOption", string.Empty);
    }

    public static string ReqOption()
    {
        return _reqOption();
    }

    private static string _reqContent()
    {
        return AndroidHelper.platformHelper("reqContent", string.Empty);
    }

    public static string ReqContent()
    {
        return _reqContent();
    }

    private static string _reqSubType()
    {
        return AndroidHelper.platformHelper("reqSubType", string.Empty);
    }

    public static string ReqSubType()
    {
        return _reqSubType();
    }

    //Other Helper
    private static string _getModle()
    {
        return AndroidHelper.platformHelper("getModle", string.Empty);
    }

    public static string GetModle()
    {
        return _getModle();
    }

    //// 开始视频直播
    private static void _AnchorDoStart(string gameId, string account, string nick)
    {
        AndroidHelper.AnchorDoStart(gameId, account, nick);
    }
	
	public static void AnchorDoStart(string gameId, string account, string nick)
	{
		_AnchorDoStart(gameId, account, nick);
	}
	
	public static void _AnchorDoStartByRoomId(string roomId)
	{
		AndroidHelper.AnchorDoStartByRoomId(roomId);
	}
	
	public static void AnchorDoStartByRoomId(string roomId)
	{
		_AnchorDoStartByRoomId(roomId);
	}
	
	//// 停止视频直播
	public static void _AnchorDoStop()
    {
        AndroidHelper.AnchorDoStop();
    }
	
	public static void AnchorDoStop()
    {
        _AnchorDoStop();
    }
	
	//// 直播间内聊天发言
	public static void _AnchorSendChat(string content)
	{
		AndroidHelper.AnchorSendChat(content);
	}
	
	public static void AnchorSendChat(string content)
	{
		_AnchorSendChat(content);
	}
	
	//// 给主播发礼物
	public static void _AnchorSendGift(string playerName, string giftName, string giftId, string giftCount, string plat, string serviceName, string playerMessage)
	{
		AndroidHelper.AnchorSendGift(playerName, giftName, giftId, giftCount, plat, serviceName, playerMessage);	
	}
	
	public static void AnchorSendGift(string playerName, string giftName, string giftId, string giftCount, string plat, string serviceName, string playerMessage)
	{
		_AnchorSendGift(playerName, giftName, giftId, giftCount, plat, serviceName, playerMessage);	
	}
	
	//// 主动直播间内信息监听?
	public static void _AnchorSetInfoListener()
	{
		AndroidHelper.AnchorSetInfoListener();
	}
	
	public static void AnchorSetInfoListener()
	{
		_AnchorSetInfoListener();
	}
	
	//// 获取符合条件的可加入房间列表
	public static void _AnchorGetRoomList(string gameId, string account, string nick)
	{
		AndroidHelper.AnchorGetRoomList(gameId, account, nick);
	}
	
	public static void AnchorGetRoomList(string gameId, string account, string nick)
	{
		_AnchorGetRoomList(gameId, account, nick);
	}

	public static void _AnchorLogin(string gameId)
	{
		AndroidHelper.AnchorLogin(gameId);
	}
	
	public static void AnchorLogin(string gameId)
	{
		_AnchorLogin(gameId);
	}

	// Wifi
    private static void _IsWifiEnable()
    {
        AndroidHelper.IsWifiEnable();
    }

    public static void IsWifiEnable()
    {
        _IsWifiEnable();
    }

    private static void _OpenWifiSetting()
    {
        AndroidHelper.OpenWifiSetting();
    }

    public static void OpenWifiSetting()
    {
        _OpenWifiSetting();
    }
    
    private static void _GetSafeAreaImpl(out float x, out float y, out float w, out float h)
    {
        x = 0.0f;
        y = 0.0f;
        w = Screen.width;
        h = Screen.height;
    }
    
    public static Rect GetSafeAreaImpl()
    {
        float x, y, w, h;
        _GetSafeAreaImpl(out x, out y, out w, out h);
        return new Rect(x, y, w, h);
    }

    private static void _OnClickAuthMenu()
    {
        AndroidHelper.doSdk("OnClickAuthMenu", string.Empty);
    }

    public static void ClickAuthMenu()
    {
        _OnClickAuthMenu();
    }
}
