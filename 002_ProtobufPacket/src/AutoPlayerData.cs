using System;
using Games.GlobeDefine;
using LitJson;

/// <summary>
/// The main player's auto-play settings, kept per role in a JSON file under AutoPlayerDataFolder,
/// and the session's flags about which window to go back to and what to remind the player of.
/// </summary>
public class AutoPlayerData
{
    public class AutoData
    {
        public int m_AutoHpID = GlobeVar.HPSTORE_DATAID;   // 自动吃的HP药
        public int m_AutoMpID = GlobeVar.MPSTORE_DATAID;   // 自动吃的MP药
        public int m_AutoHpPercent = 50;            // HP低于此百分比时吃药
        public int m_AutoMpPercent = 50;
        public int m_AutoFollowTeam = 1;            // 1: 队长召集时自动跟随
        public int m_AutoRecommand = 1;             // 1: 显示推荐
        /// <summary>
        /// 0 normal play, 1 beginner auto-play, 2 not chosen yet (becomes 1 from level 8).
        /// </summary>
        public int m_OptionTypeNewPers = 2;
    }

    public static AutoData PlayerAutoData = new AutoData();

    // Session flags.
    public static bool IsNeedPushMasterQuestion = false;
    public static bool IsNowToUnlockSecPassword = false;
    public static bool IsClickOpenUISecPassword = false;
    public static bool isThereNewChatMsg = false;
    public static bool IsPersonalChatWithSomeone = false;
    public static string PersonalChatInput = string.Empty;
    public static bool IsNeedShowZhuYuanRed = false;
    public static bool IsBreakAutoInCopyScene = false;
    public static bool OldAutoStatusBeforInCopyScene = false;
    // The time (Time.time) before which the potion of each kind may not be drunk again.
    public static float FuserHpDrugCD = 0f;
    public static float FuserMpDrugCD = 0f;

    // Where the shop goes back to when it closes.
    public static bool NeedToBackToSystemset = false;
    public static bool NeedToBackToFVE = false;
    public static int CurSelectedTalismanForFVE = 0;
    public static bool NeedToBackToTalisman = false;
    public static bool NeedToBackToPKOffLine = false;
    public static bool NeedToBackToPKOnline = false;
    public static bool NeedToBackToShenWu = false;
    public static bool NeedToBackToBWPP = false;

    private static string AutoPlayerDataFolder
    {
        get { return AssetManager.UserDataPath + "/AutoPlayerData/"; }
    }

    public static void InitDoc()
    {
        Utils.CheckTargetPath(AutoPlayerDataFolder);
    }

    public static string GetAutoPlayerDataFileName()
    {
        return AutoPlayerDataFolder + PlayerPreferenceData.LastRoleGUID + ".txt";
    }

    /// <summary>
    /// Loads the role's settings; a role without a file (or with a broken one) gets the defaults.
    /// </summary>
    public static bool ReadClientAutoData(string fileName)
    {
        PlayerAutoData = new AutoData();
        string content = string.Empty;
        if (!Utils.ReadFileString(fileName, ref content))
        {
            return false;
        }
        try
        {
            PlayerAutoData = JsonMapper.ToObject<AutoData>(content);
            return true;
        }
        catch (Exception e)
        {
            LogModule.ErrorLog("read AutoPlayerData file error :" + fileName + " e: " + e.ToString());
            return false;
        }
    }

    public static void SaveClientAutoData()
    {
        Utils.WriteStringToFile(GetAutoPlayerDataFileName(), JsonMapper.ToJson(PlayerAutoData));
    }
}
