/*
 * Exposes the functions of a native platform library to managed code through P/Invoke. The
 * internal wrapper class declares the native entry points with the Cdecl calling convention, and
 * the public WmgpMoblieGameSdk class forwards each of its methods to one static wrapper instance.
 * Init returns an opaque handle that every other call except StartPlatform takes as its first
 * argument. Listener and callback delegates are marshaled as function pointers, so native code can
 * call back into managed code for quit, relogin, kick-out, login success and payment completion.
 * Calls report a UInt32 status, and the CC_ fields name the error values.
 */
using System.Runtime.InteropServices;
using System.Text;
using System;

namespace PGP_MOBILEPCGAME_SDK
{
    /// <summary>
    /// Native code calls this with uid and token marshaled as wide strings because of
    /// CharSet.Unicode, followed by two integer ids.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
    public delegate void OnLoginSuccess(string uid, string token, Int32 platform, Int32 channelId);

    /// <summary>
    /// The bool return value goes back to native code, so a managed handler decides the answer the
    /// native side receives.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool OnQuitGame(bool bForcible);

    /// <summary>
    /// This delegate and the two below take no arguments and return nothing; they only need a
    /// matching Cdecl signature to be called from native code.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void OnPayFinished();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void OnRelogin();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void OnBeKickedOut();

    /// <summary>
    /// Holds the private extern declarations; each public method passes its arguments straight
    /// through and returns the native result unchanged.
    /// </summary>
    class MoblieGamePcSdkWrapper
    {
        /// <summary>
        /// The three strings go as LPWStr, and the three listeners go as function pointers that
        /// native code can call later.
        /// </summary>
        [DllImport("WmgpMoblieGameSdk.dll", EntryPoint = "OneSdk_Init", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr OneSdk_Init(uint nPgpAppId,
                                [MarshalAs(UnmanagedType.LPWStr)]string appId, 
                                [MarshalAs(UnmanagedType.LPWStr)]string appKey, 
                                [MarshalAs(UnmanagedType.LPWStr)]string oneConfigFilePath, 
                                [MarshalAs(UnmanagedType.FunctionPtr)]OnQuitGame quitListener, 
                                [MarshalAs(UnmanagedType.FunctionPtr)]OnRelogin changeUserListener,
                                [MarshalAs(UnmanagedType.FunctionPtr)]OnBeKickedOut kickoutListener);

        [DllImport("WmgpMoblieGameSdk.dll", EntryPoint = "OneSdk_UnInit", CallingConvention = CallingConvention.Cdecl)]
        static extern UInt32 OneSdk_UnInit(IntPtr sdkHandle);

        /// <summary>
        /// Takes no handle, so it can be called without a prior Init.
        /// </summary>
        [DllImport("WmgpMoblieGameSdk.dll", EntryPoint = "OneSdk_StartPlatform", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern UInt32 OneSdk_StartPlatform([MarshalAs(UnmanagedType.LPWStr)]string cmds);

        [DllImport("WmgpMoblieGameSdk.dll", EntryPoint = "OneSdk_GameStarted", CallingConvention = CallingConvention.Cdecl)]
        static extern UInt32 OneSdk_GameStarted(IntPtr sdkHandle, IntPtr gameWnd);

        [DllImport("WmgpMoblieGameSdk.dll", EntryPoint = "OneSdk_BeginQuit", CallingConvention = CallingConvention.Cdecl)]
        static extern UInt32 OneSdk_BeginQuit(IntPtr sdkHandle);

        /// <summary>
        /// Native code writes into the caller's StringBuilder, which is a wide character buffer
        /// under CharSet.Unicode, up to bufLen characters.
        /// </summary>
        [DllImport("WmgpMoblieGameSdk.dll", EntryPoint = "OneSdk_QueryDeviceUuid", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern UInt32 OneSdk_QueryDeviceUuid(IntPtr sdkHandle, StringBuilder uuidBuf, UInt32 bufLen);

        [DllImport("WmgpMoblieGameSdk.dll", EntryPoint = "OneSdk_DoLogin", CallingConvention = CallingConvention.Cdecl)]
        static extern UInt32 OneSdk_DoLogin(IntPtr sdkHandle, [MarshalAs(UnmanagedType.FunctionPtr)]OnLoginSuccess loginSuccessCallback);

        /// <summary>
        /// The MarshalAs LPStr on payParams overrides the method's CharSet.Unicode, so this one
        /// string is passed as a narrow ANSI string.
        /// </summary>
        [DllImport("WmgpMoblieGameSdk.dll", EntryPoint = "OneSdk_DoPay", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern UInt32 OneSdk_DoPay(IntPtr sdkHandle, [MarshalAs(UnmanagedType.LPStr)]string payParams,
                                          [MarshalAs(UnmanagedType.FunctionPtr)]OnPayFinished payFinishedCallback);

        public IntPtr Init(UInt32 nPgpAppId, string appId, string appKey, string oneConfigFile, OnQuitGame quitListener, OnRelogin changeUserListener, OnBeKickedOut kickoutListener)
        {
            return OneSdk_Init(nPgpAppId, appId, appKey, oneConfigFile, quitListener, changeUserListener, kickoutListener);
        }

        public UInt32 UnInit(IntPtr sdkHandle)
        {
            return OneSdk_UnInit(sdkHandle);
        }

        public UInt32 StartPlatform(string cmd)
        {
            return OneSdk_StartPlatform(cmd);
        }

        public UInt32 GameStarted(IntPtr sdkHandle, IntPtr gameWnd)
        {
            return OneSdk_GameStarted(sdkHandle, gameWnd);
        }

        public UInt32 BeginQuit(IntPtr sdkHandle)
        {
            return OneSdk_BeginQuit(sdkHandle);
        }

        public UInt32 QueryDeviceUuid(IntPtr sdkHandle, out string deviceId)
        {
            // The buffer capacity of 256 is also passed as bufLen, so the native side receives the
            // same limit the buffer was created with.
            StringBuilder uuidBuf = new StringBuilder(256);
            UInt32 result = OneSdk_QueryDeviceUuid(sdkHandle, uuidBuf, (UInt32)uuidBuf.Capacity);
            // The buffer is read only when the native call returns 0. Any other status sets
            // deviceId to null and returns that status, so callers must check the status before
            // using deviceId.
            if (result == 0)
            {
                deviceId = uuidBuf.ToString();
                return result;
            }
            else
            {
                deviceId = null;
                return result;
            }
        }

        public UInt32 DoLogin(IntPtr sdkHandle, OnLoginSuccess loginSuccessCallback)
        {
            return OneSdk_DoLogin(sdkHandle, loginSuccessCallback);
        }

        public UInt32 DoPay(IntPtr sdkHandle, string payParams, OnPayFinished payFinishedCallback)
        {
            return OneSdk_DoPay(sdkHandle, payParams, payFinishedCallback);
        }
    }

    /// <summary>
    /// A public facade over the internal wrapper that keeps the native declarations private.
    /// </summary>
    public class WmgpMoblieGameSdk
    {
        /// <summary>
        /// The wrapper has no fields, so one static instance is shared by every facade object.
        /// </summary>
        private static readonly MoblieGamePcSdkWrapper sdkWrapper = new MoblieGamePcSdkWrapper();

        /// <summary>
        /// All bits are set, which places this value outside the 0xE0000000-based range below.
        /// </summary>
        public UInt32 CC_ERROR_UNKNOWN                 = 0xFFFFFFFF;
                                                       
        /// <summary>
        /// The codes count up by one from 0xE0000000; the Chinese notes give each code's meaning.
        /// </summary>
        public UInt32 CC_ERR_NO_ERROR                  = 0xE0000000;     //没有错误
        public UInt32 CC_ERR_HANDLE_INVALID            = 0xE0000001;     //句柄无效
        public UInt32 CC_ERR_PARAM_INVALID             = 0xE0000002;     //参数无效
        public UInt32 CC_ERR_MEMORY_INSUFFICIENT       = 0xE0000003;     //分配内存失败
        public UInt32 CC_ERR_CLIENT_NOT_LAUNCHED       = 0xE0000004;     //客户端进程未启动
        public UInt32 CC_ERR_CLIENT_INTERNAL           = 0xE0000005;     //客户端内部出错
        public UInt32 CC_ERR_CREATEMAPPING_FAILURE     = 0xE0000006;     //创建共享内存失败
        public UInt32 CC_ERR_OPENMAPPING_FAILURE       = 0xE0000007;     //打开共享内存失败
        public UInt32 CC_ERR_MAPPINGFILE_FAILURE       = 0xE0000008;     //映射共享内存视图失败
        public UInt32 CC_ERR_WAIT_TIMEOUT              = 0xE0000009;     //等待客户端超时
        public UInt32 CC_ERR_FINDWINDOW_FIALURE        = 0xE000000A;     //查找游戏窗口失败
        public UInt32 CC_ERR_ACCOUNTMISMATCH           = 0xE000000B;     //账号不匹配
        public UInt32 CC_ERR_NETFAILURE                = 0xE000000C;     //请求网络失败
        public UInt32 CC_ERR_OVERLAY_NOTLOADED         = 0xE000000D;     //Overlay未加载
        public UInt32 CC_ERR_OVERLAY_APINOTFOUND       = 0xE000000E;     //通过Overlay调用的API未找到
        public UInt32 CC_ERR_REGISTRY_NOT_EXIST        = 0xE000000F;     //读取注册表失败
        public UInt32 CC_ERR_CLIENT_NOT_INSTALLED      = 0xE0000010;     //平台未安装
        public UInt32 CC_ERR_CLIENT_IS_UPDATING        = 0xE0000011;     //平台正在更新
        public UInt32 CC_ERR_CLIENT_IS_INSTALLING      = 0xE0000012;     //平台正在安装
        public UInt32 CC_ERR_OVERLAY_GOTOURL_FAILURE   = 0xE0000013;     //发起通过Overlay打开网页的请求失败
        public UInt32 CC_ERR_FILE_INVALID              = 0xE0000014;     //文件非法
        public UInt32 CC_ERR_NOTSTARTFROM_ARC          = 0xE0000015;     //游戏不是从平台(arc)启动
        /// <summary>
        /// The numbering jumps from 0xE0000015 to 0xE0000020, so no values in between are named.
        /// </summary>
        public UInt32 CC_ERR_OPENMUTEX_FAILURE         = 0xE0000020;     //打开平台互斥体失败
        public UInt32 CC_ERR_CANNOTQUERY_LOGININFO     = 0xE0000021;     //无法查询当前登录的账号
        public UInt32 CC_ERR_STARTPROCESS_FAILED       = 0xE0000022;     //启动其它进程失败
        public UInt32 CC_ERR_PLATFORMGUIDE_NOTFOUND    = 0xE0000023;     //未发现平台安装向导
        public UInt32 CC_ERR_PLATFORM_NOTINSTALLED     = 0xE0000024;     //未发现平台安装及安装向导
        public UInt32 CC_ERR_PLATFORM_INSTALLSKIPBYUSER = 0xE0000025;    //用户取消启动安装向导（且没有平台）

        /// <summary>
        /// Returns the handle that the other instance methods expect as sdkHandle.
        /// </summary>
        public IntPtr OneSdk_Init(UInt32 nPgpAppId, string appId, string appKey, string oneConfigFile, OnQuitGame quitListener, OnRelogin changeUserListener, OnBeKickedOut kickoutListener)
        {
            return sdkWrapper.Init(nPgpAppId, appId, appKey, oneConfigFile, quitListener, changeUserListener, kickoutListener);
        }

        public UInt32 OneSdk_UnInit(IntPtr sdkHandle)
        {
            return sdkWrapper.UnInit(sdkHandle);
        }

        public UInt32 OneSdk_StartPlatform(string cmd)
        {
            return sdkWrapper.StartPlatform(cmd);
        }

        public UInt32 OneSdk_GameStarted(IntPtr sdkHandle, IntPtr gameWnd)
        {
            return sdkWrapper.GameStarted(sdkHandle, gameWnd);
        }

        public UInt32 OneSdk_BeginQuit(IntPtr sdkHandle)
        {
            return sdkWrapper.BeginQuit(sdkHandle);
        }

        /// <summary>
        /// deviceId is null whenever the returned status is non-zero.
        /// </summary>
        public UInt32 OneSdk_QueryDeviceUuid(IntPtr sdkHandle, out string deviceId)
        {
            return sdkWrapper.QueryDeviceUuid(sdkHandle, out deviceId);
        }

        /// <summary>
        /// The callback is handed to native code as a function pointer and is invoked from there on
        /// success.
        /// </summary>
        public UInt32 OneSdk_DoLogin(IntPtr sdkHandle, OnLoginSuccess loginSuccessCallback)
        {
            return sdkWrapper.DoLogin(sdkHandle, loginSuccessCallback);
        }

        /// <summary>
        /// The payParams string is marshaled as ANSI, unlike the other string parameters.
        /// </summary>
        public UInt32 OneSdk_DoPay(IntPtr sdkHandle, string payParams, OnPayFinished payFinishedCallback)
        {
            return sdkWrapper.DoPay(sdkHandle, payParams, payFinishedCallback);
        }
    }
}
