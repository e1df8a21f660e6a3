/*
 * Loads settings kept on this device from JSON files under a per-user folder, and writes each
 * change straight back to its file. InitDoc must run first: it makes the folder and reads the
 * refine settings and the account-to-roles map into static fields. LoadAccountRoleData then picks
 * one account's list into userAccountInfo, and UpdateAccountRole edits that shared list and saves
 * the whole map. The auto-team tip file is named after PlayerPreferenceData.LastRoleGUID at each
 * access, so reads and writes go to whichever role that value names at the time.
 */
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Settings kept on this device in JSON files under UserConfigFolder: the refine window's choices,
/// the roles each account plays on each server (the server window's existing-role list), and per
/// role the copy scenes whose auto-team tip was already shown.
/// </summary>
public class UserConfigData
{
    /// <summary>
    /// Fields are public so JsonMapper.ToJson and ToObject can write and read them by name in
    /// AccountRole.txt.
    /// </summary>
    public class AccountRoleData
    {
        public int serverID;
        public long roleGuid;
        public string name = string.Empty;
        public int level;
        public int profession;
        public int sex;
    }

    public class UserAccountInfo
    {
        public List<AccountRoleData> accountList = new List<AccountRoleData>();

        /// <summary>
        /// Gives the first role on that server, or null when there is none. UpdateAccountRole keeps
        /// one role a server and puts the newest first, so the first match is also the latest.
        /// </summary>
        public AccountRoleData GetDataByServerID(int serverID)
        {
            foreach (AccountRoleData data in accountList)
            {
                if (data.serverID == serverID)
                {
                    return data;
                }
            }
            return null;
        }
    }

    public class RefineConfig
    {
        public bool clickAtOnce = false;
        public bool useBless = false;
        public bool useBind = true;
        public int autoMinLevel = 0;
        public int autoMaxLevel = 100;
        public bool autoUseGoldCoin = false;
        public bool autoUseBless = false;
        public int autoBlessIndex = 0;
        public bool autoUseSupBless = false;
    }

    /// <summary>
    /// The roles of the account signed in last (LoadAccountRoleData).
    /// </summary>
    public static UserAccountInfo userAccountInfo = new UserAccountInfo();

    private static RefineConfig m_RefineConfig = new RefineConfig();
    /// <summary>
    /// Keyed by the account string. Each list is the same object that userAccountInfo.accountList
    /// is given, so changes made through either are seen in both.
    /// </summary>
    private static Dictionary<string, List<AccountRoleData>> m_AccountRoles = new Dictionary<string, List<AccountRoleData>>();
    private static List<int> m_AutoTeamAlreadyTip = new List<int>();

    private static string UserConfigFolder
    {
        get { return AssetManager.UserDataPath + "/UserConfig/"; }
    }

    private static string RefineConfigFile
    {
        get { return UserConfigFolder + "RefineConfig.txt"; }
    }

    private static string AccountRoleFile
    {
        get { return UserConfigFolder + "AccountRole.txt"; }
    }

    private static string AutoTeamTipFile
    {
        // The role guid is part of the file name, so each role on the device has its own file.
        get { return UserConfigFolder + "AutoTeamTip_" + PlayerPreferenceData.LastRoleGUID + ".txt"; }
    }

    public static void InitDoc()
    {
        // A first run finds no files here, so every Read below falls back to its default.
        Utils.CheckTargetPath(UserConfigFolder);
        m_RefineConfig = Read(RefineConfigFile, new RefineConfig());
        m_AccountRoles = Read(AccountRoleFile, new Dictionary<string, List<AccountRoleData>>());
    }

    // A missing or unreadable file gives the defaults.
    private static T Read<T>(string file, T defaultValue)
    {
        string content = string.Empty;
        // A missing file makes ReadFileString return false, and the caller's default is used
        // without any log.
        if (!Utils.ReadFileString(file, ref content))
        {
            return defaultValue;
        }
        try
        {
            return JsonMapper.ToObject<T>(content);
        }
        catch (Exception e)
        {
            LogModule.ErrorLog("read user config failed: " + file + " " + e.Message);
            return defaultValue;
        }
    }

    #region 账号角色

    public static void LoadAccountRoleData(string account)
    {
        // A new object on each call, so an empty account name or an account with no saved roles
        // gets an empty list rather than the previous account's roles.
        userAccountInfo = new UserAccountInfo();
        List<AccountRoleData> roles;
        if (!string.IsNullOrEmpty(account) && m_AccountRoles.TryGetValue(account, out roles))
        {
            // The stored list itself, not a copy.
            userAccountInfo.accountList = roles;
        }
    }

    /// <summary>
    /// The account now plays this role on this server (one role a server is remembered), and the
    /// server moves to the top of the list.
    /// </summary>
    public static void UpdateAccountRole(string account, int serverID, LoginData.RoleData role)
    {
        if (string.IsNullOrEmpty(account))
        {
            return;
        }
        List<AccountRoleData> roles;
        if (!m_AccountRoles.TryGetValue(account, out roles))
        {
            roles = new List<AccountRoleData>();
            m_AccountRoles.Add(account, roles);
        }
        // Removing and then inserting at index 0 moves the server to the top. For example, [server
        // 3, server 7] updated for server 7 becomes [server 7 (new data), server 3].
        roles.RemoveAll(data => data.serverID == serverID);
        AccountRoleData newData = new AccountRoleData();
        newData.serverID = serverID;
        newData.roleGuid = (long)role.guid;
        newData.name = role.name;
        newData.level = role.level;
        newData.profession = role.profession;
        newData.sex = role.sexType;
        roles.Insert(0, newData);
        // userAccountInfo now shows this account's list, even if it held another account's list
        // before.
        userAccountInfo.accountList = roles;
        // The whole map, with every account on the device, is rewritten on each update.
        Utils.WriteStringToFile(AccountRoleFile, JsonMapper.ToJson(m_AccountRoles));
    }

    #endregion

    #region 强化设置

    public static bool IsRefineClickAtOnce() { return m_RefineConfig.clickAtOnce; }
    public static bool IsRefineUseBless() { return m_RefineConfig.useBless; }
    public static bool IsRefineUseBind() { return m_RefineConfig.useBind; }
    public static int GetAutoRefineMinLevel() { return m_RefineConfig.autoMinLevel; }
    public static int GetAutoRefineMaxLevel() { return m_RefineConfig.autoMaxLevel; }
    public static bool IsAutoRefineUseGoldCoin() { return m_RefineConfig.autoUseGoldCoin; }
    public static bool IsAutoRefineUseBless() { return m_RefineConfig.autoUseBless; }
    public static int GetAutoRefineBlessIndex() { return m_RefineConfig.autoBlessIndex; }
    public static bool IsAutoRefineUseSupBless() { return m_RefineConfig.autoUseSupBless; }

    public static void SetRefineClickAtOnce(bool bValue)
    {
        m_RefineConfig.clickAtOnce = bValue;
        // Each setter saves at once, so the file always matches the values in memory.
        SaveRefineConfig();
    }

    public static void SetRefineIsUseBless(bool bValue)
    {
        m_RefineConfig.useBless = bValue;
        SaveRefineConfig();
    }

    public static void SetRefineIsUseBind(bool bValue)
    {
        m_RefineConfig.useBind = bValue;
        SaveRefineConfig();
    }

    /// <summary>
    /// The auto refine settings: it stops at or below minLevel (after the first round) and at
    /// maxLevel; gold may cover missing silver; which bless to use.
    /// </summary>
    public static void SetAutoRefineConfig(int minLevel, int maxLevel, bool useGoldCoin, bool useBless, int blessIndex, bool useSupBless)
    {
        // The values are stored as given.
        m_RefineConfig.autoMinLevel = minLevel;
        m_RefineConfig.autoMaxLevel = maxLevel;
        m_RefineConfig.autoUseGoldCoin = useGoldCoin;
        m_RefineConfig.autoUseBless = useBless;
        m_RefineConfig.autoBlessIndex = blessIndex;
        m_RefineConfig.autoUseSupBless = useSupBless;
        SaveRefineConfig();
    }

    private static void SaveRefineConfig()
    {
        Utils.WriteStringToFile(RefineConfigFile, JsonMapper.ToJson(m_RefineConfig));
    }

    #endregion

    #region 自动组队提示

    /// <summary>
    /// Loads, for the role entering the game, the copy scenes whose auto-team tip it has seen.
    /// </summary>
    public static void ReadAutoTeamAlreadyTipData()
    {
        // Replaces the list of any role read before. A missing file gives an empty list, so every
        // tip is shown to that role again.
        m_AutoTeamAlreadyTip = Read(AutoTeamTipFile, new List<int>());
    }

    public static bool IsAutoTeamAlreadyTip(int copySceneID)
    {
        return m_AutoTeamAlreadyTip.Contains(copySceneID);
    }

    public static void SetAutoTeamAlreadyTip(int copySceneID)
    {
        // An id is kept only once, and an id already marked causes no file write.
        if (!m_AutoTeamAlreadyTip.Contains(copySceneID))
        {
            m_AutoTeamAlreadyTip.Add(copySceneID);
            Utils.WriteStringToFile(AutoTeamTipFile, JsonMapper.ToJson(m_AutoTeamAlreadyTip));
        }
    }

    #endregion
}
