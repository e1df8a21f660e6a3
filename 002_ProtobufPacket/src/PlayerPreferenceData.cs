/*
 * Persists player, account and device settings through Unity's PlayerPrefs, mostly as one static
 * property per setting, each backed by a private key string declared at the top. Every getter
 * reads its key with a default that applies only while nothing is stored for that key; a few
 * defaults depend on Display.DeviceClassify or other values read at call time. Every setter writes
 * its value and then calls PlayerPrefs.Save. Flags are stored as ints, usually 1 for true and 0
 * for false, but some flags invert that mapping and some write -1 for false. LastRoleGUID also
 * keeps a static in-memory copy, and the anchor red-dot methods build a separate key for each role
 * by appending the role GUID to a prefix.
 */
using System.Text;
using UnityEngine;
using Games;
using GlobeDefine = Games.GlobeDefine;

/// <summary>
/// 玩家首选项数据
/// </summary>
public class PlayerPreferenceData
{
    /// <summary>
    /// 上一次使用的角色ID
    /// </summary>
    public static ulong LastRoleGUIDBuffer;

    #region 用于标识首选项中对应Key的字符串常量

    public static int DefalutInt = -1;
    /// <summary>
    /// The string values, not the field names, are what PlayerPrefs stores on disk. If a value is
    /// changed, settings saved earlier become unreachable and the getter silently falls back to its
    /// default.
    /// </summary>
    private static string keyAppFirstRun = "AppFirstRun";
    private static string keyAccount = "UserAccount";
    private static string keyPsw = "UserPsw";
    private static string keyLastServerID = "LastServerID";
    private static string keyLastRoleID = "LastRoleID";
    private static string keyLastIP = "LastIP";
    private static string keyLastPort = "LastPort";
    private static string keyLeftInfoTab = "LeftInfoTab";
    private static string keySystemMusic = "SystemMusic";
    private static string keySystemSoundEffect = "SystemSoundEffect";
    private static string keyMode3D = "Mode3D";
    private static string keyCameraFollow = "CameraFollow";
    private static string keySystemHideOtherPlayer = "SystemHideOtherPlayer";
    private static string keyItemPromptNewGuideCount = "ItemPromptNewGuideCount";

    /// <summary>
    /// The stored key is "SystemScreenMovet", with the trailing t. SystemScreenMove reads and
    /// writes exactly this string, so values already saved on devices depend on it staying as
    /// written.
    /// </summary>
    private static string keySystemScreenMove = "SystemScreenMovet";
    private static string keySystemWallVision = "SystemWallVision";
    private static string keyNPCNameBoard = "NPCNameBoard";
    private static string keySystemDamageBoard = "SystemDamageBoard";
    private static string keySystemSkillEffect = "SystemSkillEffect";
    private static string keyOthersSkillEffect = "OthersSkillEffect";
    private static string keyAutoFly = "AutoFly";
    private static string keySystemExpInfo = "SystemExpInfo";
    /// <summary>
    /// Some key strings carry a "key" prefix and others don't. Each property must keep the exact
    /// string it has always used, or its earlier saved value is lost.
    /// </summary>
    private static string keyNewPlayerGuide = "keyNewPlayerGuide";
    private static string keyPicEffect = "keyPicEffect";
    private static string keyPlayerCount = "keyPlayerCount";
    private static string keyNameBoardCount = "keyNameBoardCount";

    private static string keyTeamVoice = "TeamVoice";
    private static string keyGuildVoice = "GuildVoice";
    private static string keyWorldVoice = "WorldVoice";
    private static string keyFamilyVoice = "FamilyVoice";
    private static string keyLoudSpeakerVoice = "LoudSpeakerVoice";

    private static string keyLastTime = "keyLastTime";

    //系统首选项手电筒
    private static string keySystemFloodlight = "SystemFloodlight";

    private static string keyAutoEnterPowerSafeMode = "AutoEnterPowerSafeMode";

    /// <summary>
    /// CDNIP is persisted under "ResAddr", a string unrelated to the field name, so look for that
    /// text when inspecting saved preferences.
    /// </summary>
    private static string keyCDNIP = "ResAddr";

    private static string keyCrashServerUrl = "CrashServerUrl";

    private static string keyErrorServerUrl = "ErrorServerUrl";

    private static string keyChatReceive_Normal = "ChatReceive_Normal";
    private static string keyChatReceive_World = "keyChatReceive_World";
    private static string keyChatReceive_Team = "keyChatReceive_Team";
    private static string keyChatReceive_Guild = "keyChatReceive_Guild";
    private static string keyChatReceive_Family = "keyChatReceive_Family";
    private static string keyChatReceive_Tell = "keyChatReceive_Tell";

    //First enter scene send mail.
    private static string keyFirstEnterSceneMail = "keyFirstEnterSceneMail";

    private static string keyXpSkillEffect = "keyXpSkillEffect";

    private static string keySafePowerMode = "keySafePowerMode";

    private static string keyRechargeTipDay = "keyRechargeTipDay";
    private static string keyLimitShopTipDay = "keyLimitShopTipDay";
    private static string keyYuanBaoShopTipDay = "keyYuanBaoShopTipDay";
    private static string keyGeneTipDay = "keyGeneTipDay";

    private static string keySurveyID = "keySurveyID";

    private static string keyShowFellowPaoPao = "keyShowFellowPaoPao";

    private static string keyXpSpeakerVoice = "keyXpSpeakerVoice";

    private static string keyResMakeTargetPath = "keyResMakeTargetPath";
    private static string keyResMakeGameVersion = "keyResMakeGameVersion";
    private static string keyResMakeResVersion = "keyResMakeResVersion";

    private static string keyShenWuTipDay = "keyShenWuTipDay";//神武

    //星灵相关
    private static string keySpiritsAddMatrixTipDay = "keySpiritsAddMatrixTipDay";//星灵阵预览
    /// <summary>
    /// Unlike the spirits keys next to it, this string has no "key" prefix. SpiritsLevelTipDay
    /// relies on the string as written.
    /// </summary>
    private static string keySpiritsLevelupTipDay = "SpiritsLevelupTipDay";//星灵升级tips
    private static string keySpiritsLevelupRedDotTipDay = "keySpiritsLevelupRedDotTipDay";//星灵升级红点

    private static string keyIsUseVibrate = "IsUseVibrate";
    private static string keyIsAutoAgreeCp = "IsAutoAgreeCp";

    /// <summary>
    /// InteractCheck is stored under "InteractValue", not under a name matching the property.
    /// </summary>
    private static string keyInteractCheck = "InteractValue";

    private static string keyTreasureTip = "keyTreasureTip";
    private static string keyMyTreasureTip = "keyMyTreasureTip";

    private static string keyRechargeScoreShopTipDay = "keyRechargeScoreShopTipDay";

    private static string keyPersonalRebateOverTime = "keyPersonalRebateOverTime";

    private static string keySpiritsMatrixUnlockTipDay = "SpiritsMatrixUnlockTipDay";//星灵阵激活提示

    private static string keyItemCompensateTipDay = "ItemCompensateTipDay";

    private static string keySoulBodyTipDay = "keySoulBodyTipDay";

    private static string keyExQiankunCoin = "ExQiankunCoin";
    #endregion 用于表示首选项中对应Key的字符串常量

    public static string LastAccount
    {
        get
        {
            // The default passed here is null, so while no account has been saved the getter
            // yields null rather than an empty string. Callers should test for null.
            return PlayerPrefs.GetString(keyAccount, null);
        }
        set
        {
            PlayerPrefs.SetString(keyAccount, value);
            // Save flushes pending preferences to storage at once, so the value survives even if
            // the app does not shut down normally. Every setter in this class follows this
            // write-then-Save order.
            PlayerPrefs.Save();
        }
    }

    public static string LastPsw
    {
        get
        {
            // Uses the same null default as LastAccount, so an unsaved password reads as null.
            return PlayerPrefs.GetString(keyPsw, null);
        }
        set
        {
            PlayerPrefs.SetString(keyPsw, value);
            PlayerPrefs.Save();
        }
    }

    public static int LastServer
    {
        get
        {
            // -1 means that no server has been saved yet. Any other int, including 0, is returned
            // as a real server ID.
            return PlayerPrefs.GetInt(keyLastServerID, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keyLastServerID, value);
            PlayerPrefs.Save();
        }
    }

    public static int LeftInfoTab
    {
        get
        {
            // Defaults to 0 until a tab index is saved. The setter stores any int without range
            // checks.
            return PlayerPrefs.GetInt(keyLeftInfoTab, 0);
        }
        set
        {
            PlayerPrefs.SetInt(keyLeftInfoTab, value);
            PlayerPrefs.Save();
        }
    }

    public static int SystemMusic
    {
        get
        {
            // Returns 1 until the user saves a value. The property is an int rather than a bool,
            // so whatever int a caller writes is returned unchanged.
            return PlayerPrefs.GetInt(keySystemMusic, 1);
        }
        set
        {
            PlayerPrefs.SetInt(keySystemMusic, value);
            PlayerPrefs.Save();
        }
    }

    public static int SystemSoundEffect
    {
        get
        {
            return PlayerPrefs.GetInt(keySystemSoundEffect, 1);
        }
        set
        {
            PlayerPrefs.SetInt(keySystemSoundEffect, value);
            PlayerPrefs.Save();
        }
    }

    public static int Mode3D
    {
        get
        {
            // Returns 1 while unset. As with the other int switches, any int the setter receives
            // is stored as is.
            return PlayerPrefs.GetInt(keyMode3D, 1);
        }
        set
        {
            PlayerPrefs.SetInt(keyMode3D, value);
            PlayerPrefs.Save();
        }
    }

    public static int CameraFollow
    {
        get
        {
            // Camera follow defaults to 0, unlike the audio and 3D switches, which default to 1.
            return PlayerPrefs.GetInt(keyCameraFollow, 0);
        }
        set
        {
            PlayerPrefs.SetInt(keyCameraFollow, value);
            PlayerPrefs.Save();
        }
    }

    public static string LastIP
    {
        get
        {
            // Falls back to the loopback address until a real IP has been saved.
            return PlayerPrefs.GetString(keyLastIP, "127.0.0.1");
        }
        set
        {
            PlayerPrefs.SetString(keyLastIP, value);
            PlayerPrefs.Save();
        }
    }

    public static int LastPort
    {
        get
        {
            // Returns 3341 as the port until one is saved. The value is stored and returned as a
            // plain int with no range check.
            return PlayerPrefs.GetInt(keyLastPort, 3341);
        }
        set
        {
            PlayerPrefs.SetInt(keyLastPort, value);
            PlayerPrefs.Save();
        }
    }

    public static int SystemShowOtherPlayerCount
    {
        get
        {
            // The count is stored under keySystemHideOtherPlayer. While that key is unset, the
            // default is Display.m_nShowPlayerCount, read at each call, so the result follows that
            // field until the user saves a value.
            return PlayerPrefs.GetInt(keySystemHideOtherPlayer, Display.m_nShowPlayerCount);
        }
        set
        {
            PlayerPrefs.SetInt(keySystemHideOtherPlayer, value);
            PlayerPrefs.Save();
        }
    }

    public static int ChatReceive_Normal
    {
        get
        {
            return PlayerPrefs.GetInt(keyChatReceive_Normal, 1);
        }
        set
        {
            PlayerPrefs.SetInt(keyChatReceive_Normal, value);
            PlayerPrefs.Save();
        }
    }

    public static int ChatReceive_World
    {
        get
        {
            // Each chat-receive channel has its own default (1, 100110, 100, 1000, 10000 and
            // 1000000 across these properties). Values are stored and returned unchanged, so the
            // code that reads them must handle both these defaults and anything a caller writes.
            return PlayerPrefs.GetInt(keyChatReceive_World, 100110);
        }
        set
        {
            PlayerPrefs.SetInt(keyChatReceive_World, value);
            PlayerPrefs.Save();
        }
    }

    public static int ChatReceive_Team
    {
        get
        {
            return PlayerPrefs.GetInt(keyChatReceive_Team, 100);
        }
        set
        {
            PlayerPrefs.SetInt(keyChatReceive_Team, value);
            PlayerPrefs.Save();
        }
    }

    public static int ChatReceive_Guild
    {
        get
        {
            return PlayerPrefs.GetInt(keyChatReceive_Guild, 1000);
        }
        set
        {
            PlayerPrefs.SetInt(keyChatReceive_Guild, value);
            PlayerPrefs.Save();
        }
    }

    public static int ChatReceive_Family
    {
        get
        {
            return PlayerPrefs.GetInt(keyChatReceive_Family, 10000);
        }
        set
        {
            PlayerPrefs.SetInt(keyChatReceive_Family, value);
            PlayerPrefs.Save();
        }
    }

    public static int ChatReceive_Tell
    {
        get
        {
            return PlayerPrefs.GetInt(keyChatReceive_Tell, 1000000);
        }
        set
        {
            PlayerPrefs.SetInt(keyChatReceive_Tell, value);
            PlayerPrefs.Save();
        }
    }
    
    public static int ItemPromptNewGuideCount
    {
        get
        {
            // Starts at 0 when nothing has been counted yet. The setter overwrites the count
            // rather than adding to it, so callers must read, change and write it back.
            return PlayerPrefs.GetInt(keyItemPromptNewGuideCount, 0);
        }
        set
        {
            PlayerPrefs.SetInt(keyItemPromptNewGuideCount, value);
            PlayerPrefs.Save();
        }
    }

    public static bool IsAppFirstRun
    {
        get
        {
            // The flag is stored inverted: a missing key or a stored 0 both mean first run. A
            // fresh install therefore reads true without anything having been written.
            return PlayerPrefs.GetInt(keyAppFirstRun, 0) == 0;
        }
        set
        {
            // Writing true stores 0 and writing false stores 1, matching the inverted getter. For
            // example, after one assignment of false the key holds 1, and every later read returns
            // false.
            PlayerPrefs.SetInt(keyAppFirstRun, value == true ? 0 : 1);
            PlayerPrefs.Save();
        }
    }

    public static ulong LastRoleGUID
    {
        get
        {
            // The static buffer acts as a cache, but 0 doubles as "empty". A GUID of 0 is
            // therefore never served from the buffer and is always reread from PlayerPrefs.
            if (LastRoleGUIDBuffer != 0ul)
            {
                return LastRoleGUIDBuffer;
            }

            // The getter never fills the buffer itself; only the setter does. Until a value is
            // assigned in this session, each read parses the stored string again.
            string value = PlayerPrefs.GetString(keyLastRoleID, null);
            // The default is null, so a missing key returns 0.
            if (value == null)
            {
                return 0;
            }

            ulong result;
            // GUIDs are kept as decimal strings because PlayerPrefs has no 64-bit integer type.
            // For example, "18446744073709551615" parses to ulong.MaxValue, while non-numeric text
            // fails to parse and the getter returns 0.
            if (ulong.TryParse(value, out result))
            {
                return result;
            }
            else
            {
                return 0;
            }
        }
        set
        {
            // The cache is updated first, so later reads in this session return the new value
            // without touching PlayerPrefs.
            LastRoleGUIDBuffer = value;
            // value.ToString() produces the plain decimal form that ulong.TryParse in the getter
            // reads back.
            PlayerPrefs.SetString(keyLastRoleID, value.ToString());
            PlayerPrefs.Save();
        }
    }

    public static int SystemScreenMove
    {
        get
        {
            return PlayerPrefs.GetInt(keySystemScreenMove, 1);
        }
        set
        {
            PlayerPrefs.SetInt(keySystemScreenMove, value);
            PlayerPrefs.Save();
        }
    }

    public static bool SystemWallVisionEnable
    {
        get
        {
            // 目前10060手机会由于材质问题导致整个角色爆白，默认关掉
            int defaultValue = 1;
            // LOW-class devices default to off. The default only applies while the key is unset,
            // so a value the user saves overrides it on any device.
            if (Display.DeviceClassify == GlobeDefine.DEVICE_CLASSIFY.LOW)
            {
                defaultValue = 0;
            }
            // Any stored value above 0 reads as enabled. The setter only ever writes 1 or 0.
            return PlayerPrefs.GetInt(keySystemWallVision, defaultValue) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keySystemWallVision, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static bool NPCNameBoard
    {
        get
        {
            // 目前10060手机显示NPC名字和称号会卡顿一下，默认关掉
            int defaultValue = 1;
            // Uses the same device-based default as SystemWallVisionEnable: off on LOW, on
            // elsewhere, until a value is saved.
            if (Display.DeviceClassify == GlobeDefine.DEVICE_CLASSIFY.LOW)
            {
                defaultValue = 0;
            }
            return PlayerPrefs.GetInt(keyNPCNameBoard, defaultValue) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keyNPCNameBoard, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static bool SystemDamageBoardEnable
    {
        get
        {
            // Damage boards default to on for every device class, with no DeviceClassify check.
            int defaultValue = 1;
            return PlayerPrefs.GetInt(keySystemDamageBoard, defaultValue) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keySystemDamageBoard, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static bool SystemSkillEffectEnable
    {
        get
        {
            return PlayerPrefs.GetInt(keySystemSkillEffect, 1) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keySystemSkillEffect, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static bool OthersSkillEffectEnable
    {
        get
        {
            int defaultValue = 1;
            // Both LOW and MIDDLE default to off; only other device classes default to on.
            if (Display.DeviceClassify == GlobeDefine.DEVICE_CLASSIFY.LOW 
				|| Display.DeviceClassify == GlobeDefine.DEVICE_CLASSIFY.MIDDLE)
            {
                defaultValue = 0;
            }
            return PlayerPrefs.GetInt(keyOthersSkillEffect, defaultValue) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keyOthersSkillEffect, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static bool AutoFlyEnable
    {
        get
        {
            int defaultValue = 1;
            // Auto-fly defaults to on regardless of device.
            return PlayerPrefs.GetInt(keyAutoFly, defaultValue) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keyAutoFly, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static int SystemExpInfo
    {
        get
        {
            // SystemExpInfo is an int, not a bool. The default is 1, dropping to 0 on LOW and
            // MIDDLE, and the setter stores whatever int it is given.
            int defaultValue = 1;
            if (Display.DeviceClassify == GlobeDefine.DEVICE_CLASSIFY.LOW
				|| Display.DeviceClassify == GlobeDefine.DEVICE_CLASSIFY.MIDDLE)
            {
                defaultValue = 0;
            }

            return PlayerPrefs.GetInt(keySystemExpInfo, defaultValue);
        }
        set
        {
            PlayerPrefs.SetInt(keySystemExpInfo, value);
            PlayerPrefs.Save();
        }
    }

    public static bool NewPlayerGuide
    {
        get
        {
            return PlayerPrefs.GetInt(keyNewPlayerGuide, 1) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keyNewPlayerGuide, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static int SystemPicEffect
    {
        get
        {
            // While the key is unset, the default is the integer value of the DeviceClassify enum.
            // The effect level therefore starts at the device's own classification until the user
            // picks one.
            return PlayerPrefs.GetInt(keyPicEffect, (int)Display.DeviceClassify);
        }
        set
        {
            PlayerPrefs.SetInt(keyPicEffect, value);
            PlayerPrefs.Save();
        }
    }

    public static int SystemPlayerCount
    {
        get
        {
            // Defaults to 2 until a player-count setting is saved.
            return PlayerPrefs.GetInt(keyPlayerCount, 2);
        }
        set
        {
            PlayerPrefs.SetInt(keyPlayerCount, value);
            PlayerPrefs.Save();
        }
    }

    public static int SystemNameBoardCount
    {
        get
        {
            // Defaults to 10 until a name-board count is saved.
            return PlayerPrefs.GetInt(keyNameBoardCount, 10);
        }
        set
        {
            PlayerPrefs.SetInt(keyNameBoardCount, value);
            PlayerPrefs.Save();
        }
    }

#region 语音开关
    public static bool TeamVoice
    {
        get
        {
            // The voice switches compare with == 1 rather than > 0. Because their setters only
            // write 1 or 0, both tests give the same result for values written here.
            return PlayerPrefs.GetInt(keyTeamVoice, 1) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(keyTeamVoice, (value == true ? 1 : 0));
            PlayerPrefs.Save();
        }
    }
    public static bool GuildVoice
    {
        get
        {
            return PlayerPrefs.GetInt(keyGuildVoice, 1) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(keyGuildVoice, (value == true ? 1 : 0));
            PlayerPrefs.Save();
        }
    }
    public static bool WorldVoice
    {
        get
        {
            // World voice defaults to off, unlike the team, guild and family channels.
            return PlayerPrefs.GetInt(keyWorldVoice, 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(keyWorldVoice, (value == true ? 1 : 0));
            PlayerPrefs.Save();
        }
    }
    public static bool FamilyVoice
    {
        get
        {
            return PlayerPrefs.GetInt(keyFamilyVoice, 1) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(keyFamilyVoice, (value == true ? 1 : 0));
            PlayerPrefs.Save();
        }
    }
    public static bool LoudSpeakerVoice
    {
        get
        {
            // The loudspeaker channel also defaults to off until the user enables it.
            return PlayerPrefs.GetInt(keyLoudSpeakerVoice, 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(keyLoudSpeakerVoice, (value == true ? 1 : 0));
            PlayerPrefs.Save();
        }
    }
#endregion

    public static string LastTime
    {
        get
        {
            // Kept as a string with a null default. No format is imposed here, so readers must
            // parse and validate it themselves.
            return PlayerPrefs.GetString(keyLastTime, null);
        }
        set
        {
            PlayerPrefs.SetString(keyLastTime, value);
            PlayerPrefs.Save();
        }
    }
    //手电筒
    public static int SystemFloodlight
    {
        get
        {
            int defaultValue = 0;
            // The floodlight setting defaults to 0 and is stored as a plain int, so any value a
            // caller writes is returned as is.
            int retValue = PlayerPrefs.GetInt(keySystemFloodlight, defaultValue);
            return retValue;
        }
        set
        {
            PlayerPrefs.SetInt(keySystemFloodlight, value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// 是否默认自动进入省电模式,默认是开启的为1
    /// </summary>
    public static int AutoEnterPowerSafeMode
    {
        get
        {
            return PlayerPrefs.GetInt(keyAutoEnterPowerSafeMode, 1);
        }
        set
        {
            // Stored as an int rather than a bool, so values other than 0 and 1 pass through
            // unchanged.
            PlayerPrefs.SetInt(keyAutoEnterPowerSafeMode, value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// 资源服务器地址
    /// </summary>
    public static string CDNIP
    {
        get
        {
            // The default argument is evaluated before the call on every read, so
            // PlatformHelper.GetCDNIP() runs even when a saved address exists.
            return PlayerPrefs.GetString(keyCDNIP, PlatformHelper.GetCDNIP());
        }
        set
        {
            PlayerPrefs.SetString(keyCDNIP, value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// 崩溃日志上报服务器地址
    /// </summary>
    public static string CrashServerUrl
    {
        get
        {
            // Returns an empty string while unset, so callers test for an empty URL rather than
            // null.
            return PlayerPrefs.GetString(keyCrashServerUrl, string.Empty);
        }
        set
        {
            PlayerPrefs.SetString(keyCrashServerUrl, value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// 错误日志上报服务器地址
    /// </summary>
    public static string ErrorServerUrl
    {
        get
        {
            // Uses the same empty-string default as CrashServerUrl.
            return PlayerPrefs.GetString(keyErrorServerUrl, string.Empty);
        }
        set
        {
            PlayerPrefs.SetString(keyErrorServerUrl, value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// First enter scene send mail to role.
    /// </summary>
    public static bool FirstEnterSceneMail
    {
        get
        {
            // Inverted like IsAppFirstRun: an unset key or a stored 0 reads true. After false is
            // assigned, 1 is stored and later reads stay false.
            return PlayerPrefs.GetInt(keyFirstEnterSceneMail, 0) == 0;
        }
        set
        {
            PlayerPrefs.SetInt(keyFirstEnterSceneMail, value == true ? 0 : 1);
            PlayerPrefs.Save();
        }
    }

    public static bool XPSkillEffect
    {
        get
        {
            int defaultValue = 1;
            // Uses the same LOW/MIDDLE default as OthersSkillEffectEnable.
            if (Display.DeviceClassify == GlobeDefine.DEVICE_CLASSIFY.LOW 
				|| Display.DeviceClassify == GlobeDefine.DEVICE_CLASSIFY.MIDDLE)
            {
                defaultValue = 0;
            }
            // Uses == 1, so only the value the setter writes for true counts as enabled.
            return PlayerPrefs.GetInt(keyXpSkillEffect, defaultValue) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(keyXpSkillEffect, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static bool SafePowerMode
    {
        get
        {
            int defaultValue = 1;
            // SafePowerMode defaults to on for every device and is a key separate from
            // AutoEnterPowerSafeMode, so the two settings are saved independently.
            return PlayerPrefs.GetInt(keySafePowerMode, defaultValue) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(keySafePowerMode, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static int RechargeTipDay
    {
        get
        {
            // This property and the other *TipDay properties return -1 while unset, which marks
            // that no day has been stored yet.
            return PlayerPrefs.GetInt(keyRechargeTipDay, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keyRechargeTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int LimitShopTipDay
    {
        get
        {
            return PlayerPrefs.GetInt(keyLimitShopTipDay, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keyLimitShopTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int YuanBaoShopTipDay
    {
        get
        {
            return PlayerPrefs.GetInt(keyYuanBaoShopTipDay, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keyYuanBaoShopTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int GeneTipDay
    {
        get
        {
            return PlayerPrefs.GetInt(keyGeneTipDay, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keyGeneTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int LastSurveyId 
    {
        get
        {
            // Returns -1 until a survey ID has been saved.
            return PlayerPrefs.GetInt(keySurveyID,-1);
        }
        set
        {
            PlayerPrefs.SetInt(keySurveyID, value);
            PlayerPrefs.Save();
        }
    }

    public static bool ShowFellowPaoPao
    {
        get
        {
            // Fellow bubbles default to shown. Any stored value above 0 reads as true.
            return PlayerPrefs.GetInt(keyShowFellowPaoPao, 1) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keyShowFellowPaoPao, value == true ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static bool XpSpeakerVoice
    {
        get
        {
            // Defaults to on and uses the == 1 test, like the other voice switches.
            return PlayerPrefs.GetInt(keyXpSpeakerVoice, 1) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(keyXpSpeakerVoice, (value == true ? 1 : 0));
            PlayerPrefs.Save();
        }
    }

    public static string ResMakeGameVersion
    {
        get
        {
            // The resource-build settings default to empty strings rather than null when unset.
            return PlayerPrefs.GetString(keyResMakeGameVersion, string.Empty);
        }
        set
        {
            PlayerPrefs.SetString(keyResMakeGameVersion, value);
            PlayerPrefs.Save();
        }
    }

    public static string ResMakeTargetPath
    {
        get
        {
            return PlayerPrefs.GetString(keyResMakeTargetPath, string.Empty);
        }
        set
        {
            PlayerPrefs.SetString(keyResMakeTargetPath, value);
            PlayerPrefs.Save();
        }
    }

    public static string ResMakeResVersion
    {
        get
        {
            return PlayerPrefs.GetString(keyResMakeResVersion, string.Empty);
        }
        set
        {
            PlayerPrefs.SetString(keyResMakeResVersion, value);
            PlayerPrefs.Save();
        }
    }

    public static int ShenWuTipDay
    {
        get
        {
            return PlayerPrefs.GetInt(keyShenWuTipDay, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keyShenWuTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int SpiritsTipDay
    {
        get
        {
            // The property is named SpiritsTipDay but reads keySpiritsAddMatrixTipDay. Follow the
            // key, not the property name, when tracing where its value is stored.
            return PlayerPrefs.GetInt(keySpiritsAddMatrixTipDay, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keySpiritsAddMatrixTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int SpiritsLevelTipDay
    {
        get
        {
            return PlayerPrefs.GetInt(keySpiritsLevelupTipDay, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keySpiritsLevelupTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int SpiritsLevelRetDotTipDay
    {
        get
        {
            return PlayerPrefs.GetInt(keySpiritsLevelupRedDotTipDay, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keySpiritsLevelupRedDotTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int SpiritsMatrixUnlockTipDay
    {
        get
        {
            return PlayerPrefs.GetInt(keySpiritsMatrixUnlockTipDay, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keySpiritsMatrixUnlockTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static bool IsUseVibrate
    {
        get
        {
            return PlayerPrefs.GetInt(keyIsUseVibrate, 1) > 0;
        }
        set
        {
            // Writing false stores -1 rather than 0. The getter's > 0 test reads -1 as off, and a
            // missing key reads as on because the default is 1.
            PlayerPrefs.SetInt(keyIsUseVibrate, value == true ? 1 : -1);
            PlayerPrefs.Save();
        }
    }

    public static bool IsAutoAgreeCp
    {
        get
        {
            return PlayerPrefs.GetInt(keyIsAutoAgreeCp, 1) > 0;
        }
        set
        {
            // Uses the same 1 / -1 scheme as IsUseVibrate, so a missing key also reads true.
            PlayerPrefs.SetInt(keyIsAutoAgreeCp, value == true ? 1 : -1);
            PlayerPrefs.Save();
        }
    }

    public static int InteractCheck
    {
        get
        {
            return PlayerPrefs.GetInt(keyInteractCheck, 0);
        }
        set
        {
            PlayerPrefs.SetInt(keyInteractCheck, value);
            PlayerPrefs.Save();
        }
    }

    public static bool TreasureTip
    {
        get
        {
            // The treasure tip flags default to off. A stored value above 0 reads as true.
            return PlayerPrefs.GetInt(keyTreasureTip, 0) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keyTreasureTip, value == true ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static bool MyTreasureTip
    {
        get
        {
            return PlayerPrefs.GetInt(keyMyTreasureTip, 0) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(keyMyTreasureTip, value == true ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    public static int RechargeScoreShopTipDay
    {
        get
        {
            return PlayerPrefs.GetInt(keyRechargeScoreShopTipDay, -1);
        }
        set
        {
            PlayerPrefs.SetInt(keyRechargeScoreShopTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int PersonalRebateOverTime
    {
        get
        {
            // Defaults to 0, unlike the -1 default used by the tip-day values.
            int overTime = PlayerPrefs.GetInt(keyPersonalRebateOverTime, 0);
            return overTime;
        }
        set 
        {
            PlayerPrefs.SetInt(keyPersonalRebateOverTime, value);
            PlayerPrefs.Save();
        }
    }

    public static int ItemCompensateTipDay
    {
        get
        {
            // Returns -1 while unset, like the other tip-day properties.
            int value = PlayerPrefs.GetInt(keyItemCompensateTipDay, -1);
            return value;
        }
        set
        {
            PlayerPrefs.SetInt(keyItemCompensateTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int SoulBodyTipDay
    {
        get
        {
            int value = PlayerPrefs.GetInt(keySoulBodyTipDay, -1);
            return value;
        }
        set
        {
            PlayerPrefs.SetInt(keySoulBodyTipDay, value);
            PlayerPrefs.Save();
        }
    }

    public static int ExQiankunCoin
    {
        get
        {
            // Defaults to 1 until a value is saved. The setter stores any int without range
            // checks.
            int value = PlayerPrefs.GetInt(keyExQiankunCoin, 1);
            return value;
        }
        set
        {
            PlayerPrefs.SetInt(keyExQiankunCoin, value);
            PlayerPrefs.Save();
        }
    }
    #region 小红点

    /// <summary>
    /// Prefix for the per-role keys built by the two methods below. It is kept as a separate field
    /// from the main key region.
    /// </summary>
    private static string keyAnchorRedDotHint = "keyAnchorRedDotHint";
    /// <summary>
    /// 获得某个角色的主播红点提示是否已完成
    /// </summary>
    /// <param name="roleGuid"></param>
    /// <returns></returns>
    public static bool GetAnchorRedDotTipFinished(ulong roleGuid)
    {
        // The ulong is appended in decimal, so role 42 reads key "keyAnchorRedDotHint42" and each
        // role has its own flag. A role that was never set reads as not finished.
        return PlayerPrefs.GetInt(keyAnchorRedDotHint + roleGuid, 0) > 0;
    }
    public static void SetAnchorRedDotTipFinished(ulong roleGuid, bool value)
    {
        // Writes 1 or 0 under the same concatenated key the getter builds, then saves immediately,
        // so the flag persists for that role alone.
        PlayerPrefs.SetInt(keyAnchorRedDotHint + roleGuid, value == true ? 1 : 0);
        PlayerPrefs.Save();
    }

    #endregion 小红点
}
