using System;
using System.Collections;
using System.Collections.Generic;
using Games.Table;

/// <summary>
/// What the login screens work from: the server list, the signed-in account, the account's roles
/// on the chosen server, and the login, role choice and random name requests with their answers.
/// </summary>
public class LoginData
{
    public class ServerListData
    {
        public int worldID;
        public int serverIndex;
        public string serverName;
        public string group;
        public string ip;
        public int port;
        public int iconState;
        public int textState;
    }

    /// <summary>
    /// The newest build of a channel's app; an older build of the same game and program version
    /// must update before it may log in.
    /// </summary>
    public class ForceUpdateData
    {
        public int gameVersion;
        public int programVersion;
        public int buildVersion;
    }

    public class UrgfRechargeInfo
    {
        public string strProductID = string.Empty;
        public string strMoneyType = string.Empty;
        public string strMoneyFlag = string.Empty;
        public string strPriceValue = string.Empty;
    }

    public class RoleData
    {
        public ulong guid;
        public string name;
        public int level;
        public int profession;
        public int sexType;
        public int bodyvisual = -1;
        public int weaponvisual = -1;
        public int talismanvisual = -1;
        public int facevisual = -1;
        public int hairvisual = -1;
        public int weaponrefinevisual = -1;
        public int weaponpolishvisual = -1;
        public int bodycoloreffectvisual = -1;

        public RoleData(ulong guid, string name, int level, int profession, int sex)
        {
            this.guid = guid;
            this.name = name;
            this.level = level;
            this.profession = profession;
            this.sexType = sex;
        }

        public void InitVisual(int body, int weapon, int talisman, int face, int hair, int weaponRefine, int weaponPolish, int bodyColorEffect)
        {
            bodyvisual = body;
            weaponvisual = weapon;
            talismanvisual = talisman;
            facevisual = face;
            hairvisual = hair;
            weaponrefinevisual = weaponRefine;
            weaponpolishvisual = weaponPolish;
            bodycoloreffectvisual = bodyColorEffect;
        }
    }

    public delegate void DelLoginResult(bool bSuccess, int serverErrorCode, int validateErrorCode, int sdkErrorCode, string sdkErrorMsg, string serverErrorMsg);
    public delegate void DelSelectRoleResult(int result, int param);

    // 服务器列表
    public static Dictionary<int, ServerListData> dicServerList = new Dictionary<int, ServerListData>();
    public static Dictionary<string, List<ServerListData>> dicServerGroup = new Dictionary<string, List<ServerListData>>();
    public static List<ServerListData> listRecomandServer = new List<ServerListData>();
    public static Dictionary<string, ForceUpdateData> dicForceUpdate = new Dictionary<string, ForceUpdateData>();
    public static List<int> listRechargeIgnore = new List<int>();
    public static string SDKLoginUrl = string.Empty;
    public static bool m_bOpenQRFunc = false;

    // 角色列表
    public static List<RoleData> listRoleData = new List<RoleData>();
    public static bool bNeedActivation = false;
    /// <summary>
    /// The role to choose once logged in from the existing-role list; ulong.MaxValue when none.
    /// </summary>
    public static ulong m_autoSelectRoleGuid = ulong.MaxValue;
    // The opening clip of each sex's profession plays once a session.
    public static bool m_bPlayCreateFenXiangnanProTV = true;
    public static bool m_bPlayCreateFenXiangnvProTV = true;
    public static int m_winPlatform = 0;

    private static string m_strAccount = string.Empty;
    private static string m_strToken = string.Empty;
    private static DelLoginResult m_delLoginResult = null;
    private static DelSelectRoleResult m_delSelectRoleResult = null;
    private static Dictionary<string, UrgfRechargeInfo> m_dicRechargeInfo = new Dictionary<string, UrgfRechargeInfo>();
    private static List<string>[] m_ServerRandomNames = { new List<string>(), new List<string>() };
    private static List<string>[] m_ClientRandomNames = null;

    #region 账号

    public static void SetAccountInfo(string account, string token)
    {
        m_strAccount = account;
        m_strToken = token;
    }

    public static bool IsAccountAvailabel()
    {
        return !string.IsNullOrEmpty(m_strAccount);
    }

    public static string GetAccountToken()
    {
        return m_strToken;
    }

    /// <summary>
    /// The recharge channel of this build, as the payment server numbers it (the channel name when
    /// it is a number, 0 otherwise).
    /// </summary>
    public static int GetChannelID()
    {
        int channelID = 0;
        int.TryParse(PlatformHelper.GetChannelName(), out channelID);
        return channelID;
    }

    /// <summary>
    /// Loads the roles this account has on each server, kept on this device, for the existing-role
    /// list of the server window.
    /// </summary>
    public static IEnumerator SyncLoginRoleData()
    {
        UserConfigData.LoadAccountRoleData(m_strAccount);
        yield break;
    }

    #endregion

    #region 服务器列表

    /// <summary>
    /// Reads the server list: one entry a line, tab-separated, lines starting with '#' are notes.
    /// "server worldID index name group ip port iconState textState recommend(0/1)",
    /// "forceupdate channel gameVersion programVersion buildVersion", "sdkloginurl url",
    /// "rechargeignore id", "qrcode 0/1". False, and the old list kept, when a line does not read
    /// or no server is listed.
    /// </summary>
    public static bool InitServerList(string text)
    {
        Dictionary<int, ServerListData> servers = new Dictionary<int, ServerListData>();
        Dictionary<string, List<ServerListData>> groups = new Dictionary<string, List<ServerListData>>();
        List<ServerListData> recomand = new List<ServerListData>();
        Dictionary<string, ForceUpdateData> forceUpdate = new Dictionary<string, ForceUpdateData>();
        List<int> rechargeIgnore = new List<int>();
        string sdkLoginUrl = string.Empty;
        bool bOpenQR = false;
        try
        {
            foreach (string rawLine in text.Split('\n'))
            {
                string line = rawLine.Trim('\r', ' ');
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] cols = line.Split('\t');
                switch (cols[0])
                {
                    case "server":
                        {
                            ServerListData data = new ServerListData();
                            data.worldID = int.Parse(cols[1]);
                            data.serverIndex = int.Parse(cols[2]);
                            data.serverName = cols[3];
                            data.group = cols[4];
                            data.ip = cols[5];
                            data.port = int.Parse(cols[6]);
                            data.iconState = int.Parse(cols[7]);
                            data.textState = int.Parse(cols[8]);
                            servers.Add(data.worldID, data);
                            if (!groups.ContainsKey(data.group))
                            {
                                groups.Add(data.group, new List<ServerListData>());
                            }
                            groups[data.group].Add(data);
                            if (cols[9] == "1")
                            {
                                recomand.Add(data);
                            }
                        }
                        break;
                    case "forceupdate":
                        {
                            ForceUpdateData data = new ForceUpdateData();
                            data.gameVersion = int.Parse(cols[2]);
                            data.programVersion = int.Parse(cols[3]);
                            data.buildVersion = int.Parse(cols[4]);
                            forceUpdate[cols[1]] = data;
                        }
                        break;
                    case "sdkloginurl":
                        sdkLoginUrl = cols[1];
                        break;
                    case "rechargeignore":
                        rechargeIgnore.Add(int.Parse(cols[1]));
                        break;
                    case "qrcode":
                        bOpenQR = (cols[1] == "1");
                        break;
                    default:
                        LogModule.ErrorLog("server list: unknown line " + line);
                        return false;
                }
            }
        }
        catch (Exception e)
        {
            LogModule.ErrorLog("server list: " + e.Message);
            return false;
        }
        if (servers.Count == 0)
        {
            LogModule.ErrorLog("server list: no server");
            return false;
        }
        dicServerList = servers;
        dicServerGroup = groups;
        listRecomandServer = recomand;
        dicForceUpdate = forceUpdate;
        listRechargeIgnore = rechargeIgnore;
        SDKLoginUrl = sdkLoginUrl;
        m_bOpenQRFunc = bOpenQR;
        return true;
    }

    #endregion

    #region 登录

    /// <summary>
    /// Logs the account in on the server just connected to; delResult gets the answer.
    /// bForceLogin logs in past a newer build the server asks to update to; a reconnect gives its
    /// type (3 into the shared world, 4 back home) and the role's home world.
    /// </summary>
    public static void SendLogin(DelLoginResult delResult, bool bForceLogin, bool bReconnect, int reconnectType, int originWorld, string activationCode)
    {
        m_delLoginResult = delResult;
        CG_LOGIN_PAK pak = new CG_LOGIN_PAK();
        pak.data.account = m_strAccount;
        pak.data.token = m_strToken;
        pak.data.channel = PlatformHelper.GetChannelName();
        pak.data.gameversion = PlatformHelper.GetGameVersion();
        pak.data.programversion = PlatformHelper.GetProgramVersion();
        pak.data.buildversion = PlatformHelper.GetBuildVersion();
        pak.data.deviceid = PlatformHelper.GetDeviceUDID();
        pak.data.platform = m_winPlatform;
        pak.data.forcelogin = bForceLogin;
        pak.data.reconnect = bReconnect;
        pak.data.reconnecttype = reconnectType;
        pak.data.originworld = originWorld;
        if (!string.IsNullOrEmpty(activationCode))
        {
            pak.data.activationcode = activationCode;
        }
        pak.SendPacket();
    }

    /// <summary>
    /// The login answer: on success the role list is replaced by the server's; the caller of
    /// SendLogin is told either way.
    /// </summary>
    public static void OnLoginRet(ProtobufPacket.GC_LOGIN_RET packet)
    {
        bool bSuccess = (packet.result == 0);
        if (bSuccess)
        {
            bNeedActivation = packet.needactivation;
            listRoleData.Clear();
            for (int i = 0; i < packet.roleguid.Count; i++)
            {
                RoleData role = new RoleData(packet.roleguid[i], packet.rolename[i], packet.rolelevel[i], packet.roleprofession[i], packet.rolesex[i]);
                role.InitVisual(packet.bodyvisual[i], packet.weaponvisual[i], packet.talismanvisual[i], packet.facevisual[i],
                    packet.hairvisual[i], packet.weaponrefinevisual[i], packet.weaponpolishvisual[i], packet.bodycoloreffectvisual[i]);
                listRoleData.Add(role);
            }
        }

        DelLoginResult delResult = m_delLoginResult;
        m_delLoginResult = null;
        if (null != delResult)
        {
            delResult(bSuccess, packet.result, packet.validateresult, packet.sdkerrorcode, packet.sdkerrormsg, packet.servererrormsg);
        }
    }

    public static void SendSelectRole(ulong guid, DelSelectRoleResult delResult)
    {
        m_delSelectRoleResult = delResult;
        CG_SELECT_ROLE_PAK pak = new CG_SELECT_ROLE_PAK();
        pak.data.guid = guid;
        pak.SendPacket();
    }

    /// <summary>
    /// A chosen role enters the game (the scene follows with GC_ENTER_SCENE); the chooser is told
    /// the result either way.
    /// </summary>
    public static void OnSelectRoleRet(ProtobufPacket.GC_SELECT_ROLE_RET packet)
    {
        if (packet.result == 0)
        {
            GameManager.OnRoleEnterGame(packet.guid);
        }

        DelSelectRoleResult delResult = m_delSelectRoleResult;
        m_delSelectRoleResult = null;
        if (null != delResult)
        {
            delResult(packet.result, packet.param);
        }
    }

    /// <summary>
    /// The role last played on this device, when the account has it on this server.
    /// </summary>
    public static RoleData GetLastRoleData()
    {
        return GetRoleData(PlayerPreferenceData.LastRoleGUID);
    }

    private static RoleData GetRoleData(ulong guid)
    {
        foreach (RoleData role in listRoleData)
        {
            if (role.guid == guid)
            {
                return role;
            }
        }
        return null;
    }

    /// <summary>
    /// Remembers, for the server window's existing-role list, that this account plays this role
    /// on the last server.
    /// </summary>
    public static void UpdateAccountRoleInfo(ulong guid)
    {
        RoleData role = GetRoleData(guid);
        if (null == role)
        {
            return;
        }
        UserConfigData.UpdateAccountRole(m_strAccount, PlayerPreferenceData.LastServer, role);
    }

    // The role list shows the main player as last seen: its looks follow the game's changes.
    public static void OnMainPlayerSexChange(int sex)
    {
        RoleData role = GetLastRoleData();
        if (null != role)
        {
            role.sexType = sex;
        }
    }

    public static void OnMainPlayerVisualChange(string visualName, int visualID)
    {
        RoleData role = GetLastRoleData();
        if (null == role)
        {
            return;
        }
        switch (visualName)
        {
            case "Body": role.bodyvisual = visualID; break;
            case "Weapon": role.weaponvisual = visualID; break;
            case "Talisman": role.talismanvisual = visualID; break;
            case "Face": role.facevisual = visualID; break;
            case "Hair": role.hairvisual = visualID; break;
            case "WeaponRefineVisual": role.weaponrefinevisual = visualID; break;
            case "WeaponPolishVisual": role.weaponpolishvisual = visualID; break;
            case "BodyColorEffect": role.bodycoloreffectvisual = visualID; break;
        }
    }

    #endregion

    #region 随机名字

    public static void RequestRandomNames()
    {
        CG_REQ_RANDOMNAMES_PAK pak = new CG_REQ_RANDOMNAMES_PAK();
        pak.SendPacket();
    }

    public static void OnRandomNamesRet(ProtobufPacket.GC_RET_RANDOMNAMES packet)
    {
        m_ServerRandomNames[0] = new List<string>(packet.malenames);
        m_ServerRandomNames[1] = new List<string>(packet.femalenames);
    }

    /// <summary>
    /// Takes a name the server holds free for this sex (0 man, 1 woman); "" when none is left.
    /// </summary>
    public static string PopServerRandomName(byte sex)
    {
        return PopRandomName(m_ServerRandomNames, sex);
    }

    /// <summary>
    /// Takes a name from the client's own list (RandomNames, keyed by sex); "" when none is left.
    /// </summary>
    public static string PopClientRandomName(byte sex)
    {
        if (null == m_ClientRandomNames)
        {
            m_ClientRandomNames = new List<string>[2];
            for (int i = 0; i < m_ClientRandomNames.Length; i++)
            {
                m_ClientRandomNames[i] = new List<string>();
                List<Tab_RandomNames> names = TableManager.GetRandomNamesByID(i);
                if (null != names)
                {
                    foreach (Tab_RandomNames name in names)
                    {
                        m_ClientRandomNames[i].Add(name.Name);
                    }
                }
            }
        }
        return PopRandomName(m_ClientRandomNames, sex);
    }

    private static string PopRandomName(List<string>[] pools, byte sex)
    {
        if (sex >= pools.Length || pools[sex].Count == 0)
        {
            return string.Empty;
        }
        int index = UnityEngine.Random.Range(0, pools[sex].Count);
        string name = pools[sex][index];
        pools[sex].RemoveAt(index);
        return name;
    }

    #endregion

    #region SDK充值信息

    public static void SetSdkRechargeInfoUrgf(string productID, string moneyType, string moneyFlag, string priceValue)
    {
        SetRechargeInfo(productID, moneyType, moneyFlag, priceValue);
    }

    public static void SetSdkRechargeInfoRenviza(string productID, string moneyType, string moneyFlag, string priceValue)
    {
        SetRechargeInfo(productID, moneyType, moneyFlag, priceValue);
    }

    private static void SetRechargeInfo(string productID, string moneyType, string moneyFlag, string priceValue)
    {
        UrgfRechargeInfo info = new UrgfRechargeInfo();
        info.strProductID = productID;
        info.strMoneyType = moneyType;
        info.strMoneyFlag = moneyFlag;
        info.strPriceValue = priceValue;
        m_dicRechargeInfo[productID] = info;
    }

    /// <summary>
    /// The store's price of a product, as the SDK reported it; false when it did not.
    /// </summary>
    public static bool GetUrgfRechargeInfoByProductID(string productID, ref UrgfRechargeInfo info)
    {
        UrgfRechargeInfo found;
        if (null == productID || !m_dicRechargeInfo.TryGetValue(productID, out found))
        {
            return false;
        }
        info = found;
        return true;
    }

    #endregion
}
