// Stands in for AndroidHelper, the bridge to the phone's platform SDK (sign-in, billing, device
// facts, voice, live streams). PlatformHelper asks it by method name. Here it answers from a table
// of settings the host may change; the sign-in runs in the SDK's debug mode, so the game logs in
// with a local account; billing always answers unpaid. SDK answers go, as on the phone, by message
// to the "PlatformListener" object.
using System.Collections.Generic;
using UnityEngine;

public class AndroidHelper : MonoBehaviour
{
	private static AndroidHelper m_Instance = null;

	/// <summary>
	/// What platformHelper answers, by method name; a name not here answers "".
	/// </summary>
	public static readonly Dictionary<string, string> Settings = new Dictionary<string, string>
	{
		{ "getGameVersion", "1" },
		{ "getProgramVersion", "121" },
		{ "getBuildVersion", "0" },
		{ "getChannelName", "local" },
		{ "isEnableDebugMode", "1" },
		{ "getDeviceUDID", System.Environment.MachineName },
		{ "isEnableUpdate", "0" },
		{ "getServerListPath", System.IO.Path.Combine(System.AppContext.BaseDirectory, "ServerList.txt") },
		{ "getNetworkState", "5" },
		{ "getBattaryLevel", "1" },
		{ "getBrightness", "1" },
		{ "getRechargeGroup", "0" },
		{ "isLogToScreen", "0" },
	};

	public static AndroidHelper Instance()
	{
		return m_Instance;
	}

	void Awake()
	{
		m_Instance = this;
	}

	void OnDestroy()
	{
		if (m_Instance == this)
		{
			m_Instance = null;
		}
	}

	public static string platformHelper(string method, string param)
	{
		string value;
		return Settings.TryGetValue(method, out value) ? value : string.Empty;
	}

	public static void doSdk(string method, string param)
	{
		// No purchase goes through here: every payment is refused.
		if (method == "doPay")
		{
			Answer("OnSDKPayFail", param);
		}
	}

	private static void Answer(string message, string param)
	{
		GameObject listener = GameObject.Find("PlatformListener");
		if (null != listener)
		{
			listener.SendMessage(message, param);
		}
	}

	// Voice recording: there is no microphone, so nothing is ever recorded.
	public static void _sgStartRecording() { }
	public static void _sgStopRecording() { }
	public static void _sgCancleRecording() { }
	public static void _sgPlayAudioBuffer(byte[] buffer) { }
	public static int _sgGetAudioBufferLength() { return 0; }
	public static byte[] _sgGetAudioBuffer() { return new byte[0]; }
	public static double _sgGetSpeexDuration(int length) { return 0; }

	// Picture upload service: not there.
	public static void _UploadUTPic(string appID, string filePath, string bucket, string fileID, string sign) { }
	public static void _DelUTPic(string appID, string bucket, string fileID, string sign) { }

	// Live-stream SDK: not there.
	public static void AnchorDoStart(string gameId, string account, string nick) { }
	public static void AnchorDoStartByRoomId(string roomId) { }
	public static void AnchorDoStop() { }
	public static void AnchorSendChat(string content) { }
	public static void AnchorSendGift(string playerName, string giftName, string giftId, string giftCount, string plat, string serviceName, string playerMessage) { }
	public static void AnchorSetInfoListener() { }
	public static void AnchorGetRoomList(string gameId, string account, string nick) { }
	public static void AnchorLogin(string gameId) { }

	public static void IsWifiEnable() { }
	public static void OpenWifiSetting() { }
}
