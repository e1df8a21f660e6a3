/*
 * Runs the login screen's server selection and entry. Start builds the group buttons and the
 * recommended list from LoginData, then preselects a server: the last used one if it is still
 * listed, otherwise a random recommended one. Clicking a list item stores the world ID through
 * SetSelectServer. Entering the game makes sure an account exists (or starts SDK login), then
 * BeginConnectToServer checks for a forced update and connects through NetManager. On success it
 * sends the login request, and LoginResult routes the reply to role choice, role creation or an
 * error box; on failure a downloaded tab-separated table is scanned for a tip matching the last
 * server.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Network;
using Games.GlobeDefine;

public class ServerChooseWindow : MonoBehaviour 
{

    /// <summary>
    /// Group buttons made by AddGroupItem, kept so HighlightItem can highlight the one whose
    /// GameObject name matches.
    /// </summary>
    private List<ServerGroupItem> m_serverGroupItemList = new List<ServerGroupItem>();
    /// <summary>
    /// Dictionary IDs. The zone text is appended to the server index in every list label and in the
    /// selected-server label; the other two supply the display names of the user-record and
    /// recommended group buttons.
    /// </summary>
    private const int m_zoneDicID = 1429;
    private const int m_recomandItemDicID = 1430;
    private const int m_userRecordItemDicID = 1431;

    public GameObject resObjLeftItem;
    public GameObject resObjRightitem;
    public GameObject resObjAutoLoginItem;

    public GameObject chooseListWindow;
    public GameObject firstWindow;
    public GameObject accountWindow;
    public GameObject queueWindow;

    public GameObject serverListRoot;
    public GameObject userRecordRoot;
    public GameObject recomandListRoot;

    public UIGrid serverGroupGrid;
    public UIGrid serverListGrid;
    public UIGrid userRecordGrid;
    public UIGrid recomandListGrid;
    public UIGrid existRoleListGrid;

    public UILabel labelSelServerID;
    public UILabel labelSelServerName;
    public UIInput inputAccount;
    public UILabel labelQueueStatus;

    public UIButton btnEnterGame;

    public GameObject objActivationWindow = null; //激活码窗口
    public UIInput inputActivationCode = null; //激活码输入框

    private string m_curShowGroupID = string.Empty;
    /// <summary>
    /// World ID of the chosen server, or -1 for none. BeginConnectToServer does nothing until
    /// SetSelectServer stores a key present in LoginData.dicServerList.
    /// </summary>
    private int m_curSelectServer = -1;

    /// <summary>
    /// Stored by BeginConnectToServer: true when the connect came from an existing-role item, false
    /// when it came from the enter-game button.
    /// </summary>
    private bool m_bAutoLogin = false;
    /// <summary>
    /// Smallest 1-based queue position shown so far. It is reset to -1 on enable and on each
    /// enter-game click, so a new attempt starts a fresh count.
    /// </summary>
    private int m_lastQueuePos = -1;

    //SDK退出按钮
    public GameObject ChangeAccount = null;

    //二维码按钮
    public GameObject ObjQRCode = null;

    //功能按钮Grid
    public UIGrid gridFuncButton = null;

    public void InitWindow()
    {
        int initServer = InitServerList();
        SetSelectServer(initServer);
    }

    void Start()
    {
        // The QR button is only activated when the login data turns it on; the function-button
        // grid then repositions to include it.
        if (LoginData.m_bOpenQRFunc)
        {
            ObjQRCode.SetActive(true);
            gridFuncButton.repositionNow = true;
        }
        InitWindow();
    }

    void OnEnable()
    {
        // Enabling resets the button and the queue window, so a window shown again after a failed
        // or cancelled attempt starts out clickable.
        btnEnterGame.isEnabled = true;
        queueWindow.SetActive(false);

        m_lastQueuePos = -1;
        
        //添加退出账号按钮
        if (PlatformHelper.GetChannelName().Equals("msdk") ||
            PlatformHelper.GetChannelName().Equals("amigo"))
        {
            ChangeAccount.SetActive(true);
        }
    }

    void OnDisable()
    {
        // Unlike OnEnable, these references are null-checked, so disabling with a missing button
        // or queue window does not throw.
        if (null != btnEnterGame)
        {
            btnEnterGame.isEnabled = true;
        }
        if (null != queueWindow)
        {
            queueWindow.SetActive(false);
        }
    }

    public void UpdateQueue(int pos)
    {
        // Reported positions are 0-based and are shown 1-based. The shown value never rises:
        // reports of 5, 3, 4 display 6, 4, 4, because a larger position is replaced by the last
        // minimum.
        int innerPos = pos + 1;
        if (m_lastQueuePos < 0)
        {
            m_lastQueuePos = innerPos;
        }
        else
        {
            if (innerPos > m_lastQueuePos)
            {
                innerPos = m_lastQueuePos;
            }
            else
            {
                m_lastQueuePos = innerPos;
            }
        }
        queueWindow.SetActive(true);

        // Entering the queue also hides the activation-code window.
        objActivationWindow.SetActive(false);

        labelQueueStatus.text = StrDictionary.GetClientDictionaryString("#{1747}", innerPos);
    }


    /// <summary>
    /// Rebuilds the group buttons and the recommended list, then returns the world ID to preselect.
    /// It returns -1 when the saved server is no longer listed and there are no recommendations;
    /// SetSelectServer then ignores it.
    /// </summary>
    private int InitServerList()
    {
        //group
        Utils.CleanGrid(serverGroupGrid.gameObject);
        m_serverGroupItemList.Clear();

        foreach (KeyValuePair<string, List<LoginData.ServerListData>> pair in LoginData.dicServerGroup)
        {
            // Each group key serves as both the GameObject name and the label. AddGroupItem moves
            // every new item to first sibling, so the two special buttons added after this loop
            // sit at the top, with the recommended one first.
            AddGroupItem(pair.Key, pair.Key);
        }

        AddGroupItem("userRecord", StrDictionary.GetDicByID(m_userRecordItemDicID));
        AddGroupItem("recomand", StrDictionary.GetDicByID(m_recomandItemDicID));

        serverGroupGrid.repositionNow = true;

        Utils.CleanGrid(recomandListGrid.gameObject);
        foreach (LoginData.ServerListData iter in LoginData.listRecomandServer)
        {
            AddRecomandListItem(iter.worldID.ToString(), iter.serverName, iter.serverIndex.ToString(), iter.iconState, iter.textState);
        }
        recomandListGrid.repositionNow = true;

        // The saved server is kept only if dicServerList still has it. Otherwise a random
        // recommended server is picked, e.g. with 3 recommendations Random.Range(0, 3) yields
        // index 0 to 2 because the int maximum is exclusive.
        int iCurServer = PlayerPreferenceData.LastServer;
        if (!LoginData.dicServerList.ContainsKey(iCurServer))
        {
            iCurServer = -1;
        }
        if (iCurServer < 0 && LoginData.listRecomandServer.Count > 0)
        {
            int iRandomServer = UnityEngine.Random.Range(0, LoginData.listRecomandServer.Count);
            iCurServer = LoginData.listRecomandServer[iRandomServer].worldID;
            HighlightItem("recomand");
        }
        else
        {
            // This branch also runs when the result is -1 and no recommendations exist, so the
            // user-record panel is shown with nothing selected.
            HighlightItem("userRecord");
        }
        return iCurServer;
    }

    /// <summary>
    /// Lists at most nine of the account's saved roles whose servers are still in dicServerList.
    /// Roles on unlisted servers are skipped and do not count toward the limit.
    /// </summary>
    public void InitExistRoleList()
    {
        Utils.CleanGrid(existRoleListGrid.gameObject);
        int iAddedCount = 0;
        foreach (UserConfigData.AccountRoleData iter in UserConfigData.userAccountInfo.accountList)
        {
            string serverName = string.Empty;
            int iIcon = 0;
            int iServerIndex = 0;
            if (LoginData.dicServerList.ContainsKey(iter.serverID))
            {
                ++iAddedCount;
                // The counter is bumped before the check, so the tenth matching role ends the
                // loop, leaving at most nine items.
                if (iAddedCount > 9)
                {
                    break;
                }
                serverName = LoginData.dicServerList[iter.serverID].serverName;
                iIcon = LoginData.dicServerList[iter.serverID].iconState;
                iServerIndex = LoginData.dicServerList[iter.serverID].serverIndex;
                AddExistRoleListItem(iter.serverID.ToString(), iter.name, iServerIndex.ToString(), serverName, iter, iIcon);
            }
        }
        existRoleListGrid.repositionNow = true;
    }

    /// <summary>
    /// Fills the server list with one item per server in the group, each named by its world ID so
    /// OnListItemClick can parse it back. An unknown group name leaves the list untouched.
    /// </summary>
    private void ShowServerGroup(string group)
    {
        if (group == m_curShowGroupID)
        {
            return;
        }
        if (!LoginData.dicServerGroup.ContainsKey(group))
        {
            return;
        }

        Utils.CleanGrid(serverListGrid.gameObject);
        List<LoginData.ServerListData> listServerData = LoginData.dicServerGroup[group];
        foreach (LoginData.ServerListData iter in listServerData)
        {
            string showName = iter.serverName;
            string strWorldID = iter.worldID.ToString();
            AddListItem(strWorldID, showName, iter.serverIndex.ToString(), iter.iconState, iter.textState);
        }
        serverListGrid.repositionNow = true;
    }

    /// <summary>
    /// Returns false without registering the item when instantiation fails or the prefab lacks
    /// ServerGroupItem; no caller checks the result.
    /// </summary>
    private bool AddGroupItem(string itemName, string showName)
    {
        GameObject goNewItem = AssetManager.InstantiateObjToParent(resObjLeftItem, serverGroupGrid.transform, itemName);
        if (null == goNewItem)
        {
            return false;
        }
        // Prepending, rather than appending, reverses the insertion order in the grid.
        goNewItem.transform.SetAsFirstSibling();

        ServerGroupItem groupItemLogic = goNewItem.GetComponent<ServerGroupItem>();
        if (null == groupItemLogic)
        {
            return false;
        }

        groupItemLogic.InitData(this, showName);
        m_serverGroupItemList.Add(groupItemLogic);

        return true;
    }

    private bool AddListItem(string itemName, string showName, string serverID, int iconState, int textState)
    {
        GameObject goNewItem = AssetManager.InstantiateObjToParent(resObjRightitem, serverListGrid.transform, itemName);
        if (null == goNewItem)
        {
            return false;
        }

        ServerListItem serverItemLogic = goNewItem.GetComponent<ServerListItem>();
        if (null == serverItemLogic)
        {
            return false;
        }


        // The visible ID text is the server index plus the zone text, while the GameObject itself
        // is named by world ID.
        serverItemLogic.InitData(this, showName, serverID + StrDictionary.GetDicByID(m_zoneDicID), iconState, textState);
        return true;
    }

    private bool AddRecomandListItem(string itemName, string showName, string serverID, int iconState, int textState)
    {
        // Same steps as AddListItem, but the items go into the recommended grid.
        GameObject goNewItem = AssetManager.InstantiateObjToParent(resObjRightitem, recomandListGrid.transform, itemName);
        if (null == goNewItem)
        {
            return false;
        }

        ServerListItem serverItemLogic = goNewItem.GetComponent<ServerListItem>();
        if (null == serverItemLogic)
        {
            return false;
        }

        serverItemLogic.InitData(this, showName, serverID + StrDictionary.GetDicByID(m_zoneDicID), iconState, textState);
        return true;
    }

    private bool AddExistRoleListItem(string itemName, string showName, string serverID, string serverName, UserConfigData.AccountRoleData roleData, int state)
    {
        // Named by server ID so OnListAutoLoginItemClick can parse it back; the role data and icon
        // state are passed on to the item.
        GameObject goNewItem = AssetManager.InstantiateObjToParent(resObjAutoLoginItem, existRoleListGrid.transform, itemName);
        if (null == goNewItem)
        {
            return false;
        }

        ServerListAutoLoginItem serverItemLogic = goNewItem.GetComponent<ServerListAutoLoginItem>();
        if (null == serverItemLogic)
        {
            return false;
        }

        serverItemLogic.InitData(this, showName, serverID + StrDictionary.GetDicByID(m_zoneDicID), serverName, roleData, state);
        return true;
    }

    /// <summary>
    /// Highlights the matching group button and switches the right-hand panel. "userRecord" and
    /// "recomand" show their fixed roots, and any other name is treated as a server group whose
    /// list is then built.
    /// </summary>
    private void HighlightItem(string itemName)
    {
        foreach (ServerGroupItem iter in m_serverGroupItemList)
        {
            iter.Highlight(iter.gameObject.name == itemName);
        }
        foreach (ServerGroupItem iter in m_serverGroupItemList)
        {
            iter.Highlight(iter.gameObject.name == itemName);
        }

        if (itemName == "userRecord")
        {
            serverListRoot.SetActive(false);
            userRecordRoot.SetActive(true);
            recomandListRoot.SetActive(false);
        }
        else if (itemName == "recomand")
        {
            serverListRoot.SetActive(false);
            userRecordRoot.SetActive(false);
            recomandListRoot.SetActive(true);
        }
        else
        {
            serverListRoot.SetActive(true);
            userRecordRoot.SetActive(false);
            recomandListRoot.SetActive(false);
            ShowServerGroup(itemName);
        }
    }

    public void ShowFirstWindow()
    {
        firstWindow.SetActive(true);
        chooseListWindow.SetActive(false);
    }

    public void ShowServerListWindow()
    {
        firstWindow.SetActive(false);
        chooseListWindow.SetActive(true);
    }

    public void OnClickEnterGame()
    {
        m_lastQueuePos = -1;
        // In debug mode with no account, the last typed account is reused. If there is none, a
        // random name is made from Range(10000, 99999), giving 10000 to 99998. Either way,
        // connecting can go ahead without SDK login.
        if (PlatformHelper.IsEnableDebugMode() && !LoginData.IsAccountAvailabel())
        {
            string strLastInput = PlayerPreferenceData.LastAccount;
            if (!string.IsNullOrEmpty(strLastInput))
            {
                inputAccount.value = strLastInput;
            }
            else
            {
                strLastInput = UnityEngine.Random.Range(10000, 99999).ToString();
            }
            LoginData.SetAccountInfo(strLastInput, string.Empty);
        }
        // Without an account, SDK login is started instead of connecting.
        if (!LoginData.IsAccountAvailabel())
        {
            //sdk兼容属性
            PlatformHelper.SDKLogin();
        }
        else
        {
            PlatformHelper.RecordEvent("08_VerifyToken");

            BeginConnectToServer(false);
        }
    }

    private void BeginConnectToServer(bool bAutoConnect)
    {
        m_bAutoLogin = bAutoConnect;

        // If this channel is listed in dicForceUpdate with the same game and program version as
        // the client but a higher build number (e.g. 12 against 10), connecting is blocked and an
        // app update is offered.
        if (null != LoginController.Instance() && LoginData.dicForceUpdate.ContainsKey(PlatformHelper.GetChannelName()))
        {
            LoginData.ForceUpdateData updateData = LoginData.dicForceUpdate[PlatformHelper.GetChannelName()];
            if (updateData.gameVersion == PlatformHelper.GetGameVersion() &&
                updateData.programVersion == PlatformHelper.GetProgramVersion() &&
                updateData.buildVersion > PlatformHelper.GetBuildVersion())
            {
                MessageBoxController.OpenOKBox(1755, 2, ForceUpdateApp);
                return;
            }
        }

        if (m_curSelectServer < 0)
        {
            return;
        }
        if (!LoginData.dicServerList.ContainsKey(m_curSelectServer))
        {
            return;
        }
        // Stays disabled until ResumeEnterGameButton runs, which happens after a login result, an
        // auto role select or a queue cancel, or when the window is enabled or disabled.
        btnEnterGame.isEnabled = false;

        // The server, IP and port are saved before connecting. GetServerStateTip later reads
        // LastServer to match the tip ranges.
        PlayerPreferenceData.LastServer = m_curSelectServer;
        LoginData.ServerListData serverData = LoginData.dicServerList[m_curSelectServer];
        LogModule.DebugLog("connecting:" + serverData.ip + " port:" + serverData.port);
        PlayerPreferenceData.LastIP = serverData.ip;
        PlayerPreferenceData.LastPort = serverData.port;

        // The wait box covers both connect and login; LoginResult and OnAutoSelectRole close it
        // through UIManager.CloseUI.
        MessageBoxController.OpenWaitBox(1750, 2, 30, 0.5f, LoginController.Instance().ConnectLost);

        NetManager.Instance().ConnectToServer(serverData.ip, serverData.port, true, ServerConnectResult);
    }

    /// <summary>
    /// A failed connection fetches a server tip; a successful one sends the login with no
    /// activation code.
    /// </summary>
    private void ServerConnectResult(bool bSuccess)
    {
        if (!bSuccess)
        {
            StartCoroutine(GetServerStateTip());
        }
        else
        {
            LoginData.SendLogin(LoginResult, false, false, 0, 0, null);
        }
    }

    /// <summary>
    /// Looks up a tip for the last server. Each line reads "start[,end]&lt;tab&gt;message", and the
    /// first line whose inclusive range contains LastServer wins. For example, "100,199\tmsg"
    /// matches server 150, and "42\tmsg" matches only 42. With no path, a failed download or no
    /// matching line, null is passed to ShowServerCloseTip.
    /// </summary>
    private IEnumerator GetServerStateTip()
    {
        string connectTip = null;
        string tipPath = PlatformHelper.GetServerStopTipPath();
        if (!string.IsNullOrEmpty(tipPath))
        {
            WWW retWWW = null;
            yield return StartCoroutine(DownloadHelper.GetCDNWWW(tipPath, (value) =>
            {
                retWWW = value;
            }, 1));
            if (retWWW != null && string.IsNullOrEmpty(retWWW.error))
            {
                string values = retWWW.text;
                string[] curLines = values.Split('\n');
                for (int i = 0; i < curLines.Length; ++i)
                {
                    // Carriage returns are stripped so CRLF files split the same way as LF files.
                    string curLine = curLines[i].Replace("\r", string.Empty);
                    string[] curCols = curLine.Split('\t');
                    if (curCols.Length < 2)
                    {
                        continue;
                    }
                    string idFild = curCols[0];
                    string[] idArray = idFild.Split(',');
                    //第一个idfield必须存在
                    if (idArray.Length < 1)
                    {
                        continue;
                    }
                    int startID = -1;
                    int endID = -1;
                    if (!int.TryParse(idArray[0], out startID))
                    {
                        continue;
                    }
                    // A single ID makes a one-server range.
                    endID = startID;
                    //尝试获取第二个idField
                    if (idArray.Length > 1)
                    {
                        // If this parse fails, TryParse leaves endID at 0 rather than at startID.
                        int.TryParse(idArray[1], out endID);
                    }
                    int curServerID = PlayerPreferenceData.LastServer;
                    if (curServerID >= startID && curServerID <= endID)
                    {
                        //返回的第二列作为错误提示
                        connectTip = curCols[1];
                        break;
                    }
                }
            }
        }
        LoginController.Instance().ShowServerCloseTip(connectTip);
    }

    /// <summary>
    /// Callback for every SendLogin. On success it opens role choice if any roles came back, or
    /// role creation if none did. On failure it turns the server and validation codes into a
    /// message and picks the kind of box to show.
    /// </summary>
    private void LoginResult(bool bSuccess, int serverErrorCode, int validateErrorCode, int sdkErrorCode, string sdkErrorMsg, string serverErrorMsg)
    {
        bool bConflictVersion = false;
        bool bDelayVersion = false;
        bool bAccountAvailabel = true;
        string strErrorMessage = string.Empty;

        PlatformHelper.RecordEvent("09_FinishVerifyToken");

        if (bSuccess)
        {
            objActivationWindow.SetActive(false);
            if (LoginData.listRoleData.Count > 0)
            {
                UIManager.CloseUI(UIInfo.MessageBox);
                ResumeEnterGameButton();
                LoginController.Instance().ShowChooseRole();
            }
            else
            {
                UIManager.CloseUI(UIInfo.MessageBox);
                ResumeEnterGameButton();
                LoginController.Instance().ShowCreateRole();
            }
        }
        else
        {
            UIManager.CloseUI(UIInfo.MessageBox);
            ResumeEnterGameButton();

            // Server code 1 is logged with the validation and SDK codes; every other code is
            // logged with the server code alone.
            if (serverErrorCode == 1)
            {
                PlatformHelper.RecordEvent(string.Format("08_A_VerifyTokenError:{0},{1}", validateErrorCode, sdkErrorCode));
            }
            else
            {
                PlatformHelper.RecordEvent(string.Format("08_A_LoginResultError:{0}", serverErrorCode));
            }
            if (serverErrorCode == 1)
            {
                // Validation code 11 opens the activation window and returns without a message
                // box; OnClickActivatoinLogin then resends the login with the entered code.
                if (validateErrorCode == 11)
                {
                    //激活码输入框
                    objActivationWindow.SetActive(true);
                    return;
                }else if (validateErrorCode == 12)
                {
                    bAccountAvailabel = false;
                    strErrorMessage = StrDictionary.GetDicByID(5875);
                }
                else if (validateErrorCode == 13)
                {
                    bAccountAvailabel = false;
                    strErrorMessage = StrDictionary.GetDicByID(5874);
                }
                //新增msdk签名验证失败错误提示
                else if (validateErrorCode == 14)
                {
                    bAccountAvailabel = false;
                    strErrorMessage = StrDictionary.GetDicByID(5876);
                }
                else if (validateErrorCode == 15)
                {
                    bAccountAvailabel = false;
                    strErrorMessage = StrDictionary.GetDicByID(5877);
                }
                else
                {
                    // Unlisted validation codes clear the stored account info and show a message
                    // built from the SDK text and both codes.
                    LoginData.SetAccountInfo(string.Empty, string.Empty);
                    strErrorMessage = StrDictionary.GetClientDictionaryString("#{1757}", sdkErrorMsg, validateErrorCode, sdkErrorCode);
                }
            }
            else if (serverErrorCode == 2)
            {
                strErrorMessage = StrDictionary.GetDicByID(1751);
            }
            else if (serverErrorCode == 3)
            {
                strErrorMessage = StrDictionary.GetDicByID(1752);
            }
            else if (serverErrorCode == 4)
            {
                strErrorMessage = StrDictionary.GetDicByID(1754);
            }
            else if (serverErrorCode == 5)
            {
                // Code 5 offers a choice between updating and continuing, and code 7 only offers
                // the update. Code 6 uses the same text as 7 but shows a plain OK box.
                bDelayVersion = true;
                strErrorMessage = StrDictionary.GetDicByID(1753);
            }
            else if (serverErrorCode == 6)
            {
                strErrorMessage = StrDictionary.GetDicByID(1755);
            }
            else if (serverErrorCode == 7)
            {
                bConflictVersion = true;
                strErrorMessage = StrDictionary.GetDicByID(1755);
            }
            else if (serverErrorCode == 8)
            {
                strErrorMessage = StrDictionary.GetDicByID(4330);
            }
            else if (serverErrorCode == 9)
            {
                strErrorMessage = StrDictionary.GetClientDictionaryString("#{5211}", sdkErrorMsg);
            }
            else if (serverErrorCode == 10 && !string.IsNullOrEmpty(serverErrorMsg))
            {
                strErrorMessage = serverErrorMsg;
            }
            else
            {
                strErrorMessage = StrDictionary.GetClientDictionaryString("#{1758}", serverErrorCode);
            }

            // The activation window stays open only for validation codes 12 to 15, which clear
            // bAccountAvailabel.
            if (bAccountAvailabel)
            {
                //用于点击AutoLogin的时候做判定是否继续显示
                objActivationWindow.SetActive(false);
            }

            if (bConflictVersion)
            {
                MessageBoxController.OpenOKBox(strErrorMessage, string.Empty, ForceUpdateApp);
            }
            else if (bDelayVersion)
            {
                //按钮1：去更新
                MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(5347),StrDictionary.GetDicByID(5346));

                MessageBoxController.OpenOKCancelBox(strErrorMessage, string.Empty, ForceUpdateApp, ForceLogin);
            }
            else
            {
                MessageBoxController.OpenOKBox(strErrorMessage);
            }
        }
    }

    //点击激活码登录的回调
    public void OnClickActivatoinLogin()
    {
        // An empty code shows a prompt. Otherwise the login is resent with the code and with the
        // true flag that ForceLogin also passes.
        string strActivation = inputActivationCode.value;
        if (string.IsNullOrEmpty(strActivation))
        {
            MessageBoxController.OpenOKBox(1971);
        }
        else
        {
            LoginData.SendLogin(LoginResult, true, false, 0, 0, strActivation);
        }
    }

    //点击让输入框消失的回调
    public void OnClickCancelAvtivation()
    {
        objActivationWindow.SetActive(false);
    }

    /// <summary>
    /// Only closes the wait box and re-enables the button; the success flag is not used.
    /// </summary>
    public void OnAutoSelectRole(bool bSuccess)
    {
        UIManager.CloseUI(UIInfo.MessageBox);
        ResumeEnterGameButton();
    }

    public void ForceUpdateApp()
    {
        StartCoroutine(UpdateHelper.ProcessUpdateApp());
    }

    public void ForceLogin()
    {
        if (null == LoginController.Instance())
        {
            return;
        }
        // Reached from the delayed-version box: it opens a new wait box and resends the login with
        // the true flag and no code.
        MessageBoxController.OpenWaitBox(1750, 2, 30, 0, LoginController.Instance().ConnectLost);
        LoginData.SendLogin(LoginResult, true, false, 0, 0, null);
    }

    public void OnClickChooseServer()
    {
        ShowServerListWindow();
    }

    public void OnClickCloseServerList()
    {
        ShowFirstWindow();
    }

    public void OnGroupItemClick(GameObject item)
    {
        HighlightItem(item.name);
    }

    public void OnListItemClick(GameObject item)
    {
        // Items are named by world ID, so parsing the name recovers the server. Non-numeric or
        // unlisted names are ignored.
        int curSelect = -1;
        if (!int.TryParse(item.name, out curSelect))
        {
            return;
        }
        if (!LoginData.dicServerList.ContainsKey(curSelect))
        {
            return;
        }
        SetSelectServer(curSelect);

        ShowFirstWindow();
    }

    public void OnListAutoLoginItemClick(GameObject item, ulong roleGuid)
    {
        int curSelect = -1;
        if (!int.TryParse(item.name, out curSelect))
        {
            return;
        }
        if (!LoginData.dicServerList.ContainsKey(curSelect))
        {
            return;
        }
        // Stores the role GUID, then connects at once with bAutoConnect true, skipping the
        // enter-game click and its account checks.
        LoginData.m_autoSelectRoleGuid = roleGuid;
        SetSelectServer(curSelect);

        ShowFirstWindow();
        BeginConnectToServer(true);
    }

    /// <summary>
    /// Negative or unlisted IDs are ignored, which keeps the previous selection and labels.
    /// </summary>
    private void SetSelectServer(int curWorldID)
    {
        if (curWorldID < 0)
        {
            return;
        }
        if (!LoginData.dicServerList.ContainsKey(curWorldID))
        {
            return;
        }
        LoginData.ServerListData serverData = LoginData.dicServerList[curWorldID];
        labelSelServerID.text = serverData.serverIndex.ToString() + StrDictionary.GetDicByID(m_zoneDicID);
        labelSelServerName.text = serverData.serverName;
        m_curSelectServer = curWorldID;
    }

    public void ShowAccountWindow()
    {
        // Prefills the input with the last saved account, if there is one.
        string strLastInput = PlayerPreferenceData.LastAccount;
        if (!string.IsNullOrEmpty(strLastInput))
        {
            inputAccount.value = strLastInput;
        }
        accountWindow.SetActive(true);
    }

    public void OnClickAccountOK()
    {
        // Saves the typed account, sets it as the account info and hands off to the login
        // controller; empty input shows a prompt instead.
        if (!string.IsNullOrEmpty(inputAccount.value))
        {
            PlayerPreferenceData.LastAccount = inputAccount.value;
            accountWindow.SetActive(false);
            LoginData.SetAccountInfo(inputAccount.value, string.Empty);
            if (null != LoginController.Instance())
            {
                LoginController.Instance().OnSDKLogin();
            }
        }
        else
        {
            MessageBoxController.OpenOKBox(1601);
        }
    }

    public void OnClickAccountCancel()
    {
        accountWindow.SetActive(false);
    }

    public void EnableSDKLogin()
    {
        if (!LoginData.IsAccountAvailabel())
        {
            PlatformHelper.SDKLogin();
        }
    }

    public void ResumeEnterGameButton()
    {
        btnEnterGame.isEnabled = true;
    }

    public void OnClickCancelQueue()
    {
        // Cancelling the queue drops the network connection and re-enables the enter-game button.
        queueWindow.gameObject.SetActive(false);
        NetworkLogic.Disconnect();
        ResumeEnterGameButton();
    }

    public void OnClickNotice()
    {
        NoticWindow.OpenUI(true);
        if (LoginController.Instance())
        {
            LoginController.Instance().HideServerChoose();
        }
    }

    public void OnClickPlayCG()
    {
        Handheld.PlayFullScreenMovie("CG_FIRST.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
    }

    //账号切换 
    public void OnClickChangeAccount()
    {
        // Clears the account info, runs the game logout unless a scene is loading, and then logs
        // out of the SDK and starts an SDK login again, in that order.
        LoginData.SetAccountInfo(string.Empty, string.Empty);

        if (!GameManager.LoadingScene)
        {
            GameManager.OnAccountLogout();
        }

        //调用退出账号
        PlatformHelper.SDKLogout();
        PlatformHelper.SDKLogin();
    }

    //授权菜单
    public void OnClickAuthMenu()
    {
        PlatformHelper.ClickAuthMenu();
    }

    public void OnClickQRCode()
    {
        PlatformHelper.SeeQRCode();
    }

}
