/*
 * Runs the login scene: on wake it registers itself as the shared instance, fills the version
 * label, resets the role-creation defaults and may start an SDK login after half a second. The
 * Show methods switch which of the four windows and which backdrop objects are active, and they
 * treat a null window or backdrop field as absent. ChangeCameraOffset reads a table row chosen by
 * profession and sex and starts a straight-line camera move, which Update advances through
 * UpdateCameraMove using the timer, target and delta fields the two methods share. The static
 * coroutines fetch server and role data and then refresh the server window through Instance(),
 * which is checked for null after each wait.
 */
using System;
using System.Collections;
using Games.Table;
using UnityEngine;

/// <summary>
/// 登录界面逻辑
/// </summary>
public class LoginController : UIControllerBase<LoginController>
{
    /// <summary>
    /// Length of a camera move in seconds; UpdateCameraMove divides each frame's share of the delta
    /// by it, so the whole offset is covered in about this time.
    /// </summary>
    private const float MoveDuration = 0.5f;

    public ServerChooseWindow serverChooseWindow;
    public RoleChooseWindow roleChooseWindow;
    public RoleCreateWindow roleCreateWindow;
    public AppearanceCreateWindow appearanceCreateWindow;

    // 分线相关
    public GameObject objKaiChangeTV;
    public GameObject objChuchange;
    public GameObject objChuchangnan;
    public GameObject objChuchangnv;
    public GameObject objRole;

    /// <summary>
    /// Read once in Awake, where a value of 2 opens the role-choice view at once; being static, it
    /// keeps its value when the scene is loaded again.
    /// </summary>
    public static int m_LoginSelect = 0;

    public GameObject objServerBack;//服务器选择场景相关物体
    public GameObject objRoleBack;//角色选择场景相关物体
    public GameObject m_SceneCamera;//镜头根节点
    public Transform m_CameraTrans;//摄像机transform

    public UILabel version;

    public Camera m_Bottom;

    /// <summary>
    /// Chooses which pair of offset columns GetLoginModelOffsetId reads from the profession table;
    /// Invalid gives -1.
    /// </summary>
    public enum LoginModel
    {
        Invalid = 0,
        RoleCreate,//角色创建
        RoleChoose,//角色选择
        RoleCreateFar,//布光远距离
        RoleCreateNear,//布光近距离
    }

    void Awake()
    {
        // Registered before anything else so that Instance() already returns this object for the
        // rest of Awake and for any coroutine started here.
        UIControllerBase<LoginController>.SetInstance(this);

        // Four dot-separated parts: game, program, build and resource version.
        version.text = "Version:" +
                       PlatformHelper.GetGameVersion() + "." +
                       PlatformHelper.GetProgramVersion() + "." +
                       PlatformHelper.GetBuildVersion() + "." +
                       UpdateHelper.GetResVersion();
        // Creation defaults go back to sex 0, which GetRoleBaseID maps to the DataIDMale column,
        // and profession 4.
        RoleCreateWindow.m_sexType = 0;
        RoleCreateWindow.m_profession = 4;

        if (LoginController.m_LoginSelect == 2)
        {
            ShowChooseRole();
        }

        // Runs after the role-choice check above, so after a reconnect with this flag set it hides
        // every window, including one ShowChooseRole just opened; clearing the flag makes this
        // apply only once.
        if (ReconnectTipController.ConnectByChangePro)
        {
            this.serverChooseWindow.gameObject.SetActive(false);
            this.roleChooseWindow.gameObject.SetActive(false);
            this.roleCreateWindow.gameObject.SetActive(false);
            this.appearanceCreateWindow.gameObject.SetActive(false);
            ReconnectTipController.SetChangeProFlag(false);
        }

        if (serverChooseWindow != null)
        {
            serverChooseWindow.InitExistRoleList();
        }

        // The SDK login starts only when debug mode is off and no account is available yet.
        if (!PlatformHelper.IsEnableDebugMode() && !LoginData.IsAccountAvailabel())
        {
            PlatformHelper.RecordEvent("06_SDKlogin");
            StartCoroutine(startLogin());
        }

        if(m_Bottom != null)
        {
            // The size falls as the logic width grows: a width of 1140 gives 1.06 and a width of
            // 570 gives 1.56.
            m_Bottom.orthographicSize = 2.06f -UIRootAdapter.GetLogicWidth() / 1140f;
        }
    }

    /// <summary>
    /// Started from Awake, so the SDK call comes half a second after the scene wakes.
    /// </summary>
    private IEnumerator startLogin()
    {
        yield return new WaitForSeconds(0.5f);//防止DLL崩溃
        PlatformHelper.SDKLogin();
    }


    void Start()
    {
    }

    void Update()
    {
        // Returns at once unless ChangeCameraOffset has started a move.
        UpdateCameraMove();
    }

    static void MsgBoxLowDeviceQuitOK()
    {
    }
    #region 显示登录界面相关

    public void HideServerChoose()
    {
        if (null != serverChooseWindow)
            serverChooseWindow.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns the server window to its first page before showing it, hides the three role windows,
    /// turns on the server backdrop and turns off the camera root.
    /// </summary>
    public void ShowServerChoose()
    {
        //显示分线并隐藏其他界面
        if (null != serverChooseWindow)
        {
            serverChooseWindow.ShowFirstWindow();
            serverChooseWindow.gameObject.SetActive(true);
        }
        if (null != roleChooseWindow)
            roleChooseWindow.gameObject.SetActive(false);
        if (null != roleCreateWindow)
            roleCreateWindow.gameObject.SetActive(false);
        if (null != appearanceCreateWindow)
            appearanceCreateWindow.gameObject.SetActive(false);
        //响应相关场景
        if (null != objServerBack)
            objServerBack.SetActive(true);
        if (null != objRoleBack)
            objRoleBack.SetActive(false);
        if (null != m_SceneCamera)
            m_SceneCamera.SetActive(false);
    }

    /// <summary>
    /// The role-choice, role-creation and appearance views share one backdrop setup (role backdrop
    /// on, server backdrop off, camera root on) and differ only in which window is left active.
    /// </summary>
    public void ShowChooseRole()//显示角色选择界面
    {

        PlatformHelper.RecordEvent("10_EnterRoleWindow");
        PlatformHelper.RecordEvent("10_B_EnterChooseRole");
        //响应相关场景
        if (null != objRoleBack)
            objRoleBack.SetActive(true);
        if (null != objServerBack)
            objServerBack.SetActive(false);
        //显示并隐藏其他界面
        if (null != m_SceneCamera)
            m_SceneCamera.SetActive(true);
        if (null != serverChooseWindow)
            serverChooseWindow.gameObject.SetActive(false);
        if (null != roleChooseWindow)
            roleChooseWindow.gameObject.SetActive(true);
        if (null != roleCreateWindow)
            roleCreateWindow.gameObject.SetActive(false);
        if (null != appearanceCreateWindow)
            appearanceCreateWindow.gameObject.SetActive(false);
    }

    public void ShowCreateRole()//显示角色创建界面
    {
        PlatformHelper.RecordEvent("10_EnterRoleWindow");
        PlatformHelper.RecordEvent("10_A_EnterCreateRole");
        //响应相关场景
        if (null != objRoleBack)
            objRoleBack.SetActive(true);
        if (null != objServerBack)
            objServerBack.SetActive(false);
        //显示并隐藏其他界面
        if (null != m_SceneCamera)
            m_SceneCamera.SetActive(true);
        if (null != serverChooseWindow)
            serverChooseWindow.gameObject.SetActive(false);
        if (null != roleChooseWindow)
            roleChooseWindow.gameObject.SetActive(false);
        if (null != roleCreateWindow)
            roleCreateWindow.gameObject.SetActive(true);
        if (null != appearanceCreateWindow)
            appearanceCreateWindow.gameObject.SetActive(false);

    }

    public void HideCreateRoleUI()
    {
        if (null != roleCreateWindow)
            roleCreateWindow.gameObject.SetActive(false);
    }

    public void ShowCreateRoleUI()
    {
        if (null != roleCreateWindow)
            roleCreateWindow.gameObject.SetActive(true);
    }

    /// <summary>
    /// Turns on the two shared intro objects and objChuchangnan with objChuchangnv off;
    /// PlayFenxiangNvTV does the reverse for the last two, and FenxiangTVPlayOver turns all four
    /// off.
    /// </summary>
    public void PlayFenxiangNanTV()
    {
        objKaiChangeTV.SetActive(true);
        objChuchange.SetActive(true);
        objChuchangnan.SetActive(true);
        objChuchangnv.SetActive(false);
    }

    public void PlayFenxiangNvTV()
    {
        objKaiChangeTV.SetActive(true);
        objChuchange.SetActive(true);
        objChuchangnan.SetActive(false);
        objChuchangnv.SetActive(true);
    }

    /// <summary>
    /// Ends the sequence by showing the creation window and objRole before turning the intro
    /// objects off.
    /// </summary>
    public void FenxiangTVPlayOver()
    {
        ShowCreateRoleUI();
        objRole.SetActive(true);
        objKaiChangeTV.SetActive(false);
        objChuchange.SetActive(false);
        objChuchangnan.SetActive(false);
        objChuchangnv.SetActive(false);
    }

    public void ShowAppearanceCreate()
    {
        //响应相关场景
        if (null != objRoleBack)
            objRoleBack.SetActive(true);
        if (null != objServerBack)
            objServerBack.SetActive(false);
        //显示并隐藏其他界面
        if (null != m_SceneCamera)
            m_SceneCamera.SetActive(true);
        if (null != serverChooseWindow)
            serverChooseWindow.gameObject.SetActive(false);
        if (null != roleChooseWindow)
            roleChooseWindow.gameObject.SetActive(false);
        if (null != roleCreateWindow)
            roleCreateWindow.gameObject.SetActive(false);
        if (null != appearanceCreateWindow)
            appearanceCreateWindow.gameObject.SetActive(true);
    }

    #endregion

    /// <summary>
    /// With the server window open, it re-enables that window's enter button and shows message
    /// 1599; otherwise the OK box's callback takes the player back to the server view.
    /// </summary>
    public void ConnectLost()
    {
        if (null != serverChooseWindow && serverChooseWindow.gameObject.activeSelf)
        {
            serverChooseWindow.ResumeEnterGameButton();
            MessageBoxController.OpenOKBox(1599);
        }
        else
            MessageBoxController.OpenOKBox(4, 2, ShowServerChoose);
    }

    /// <summary>
    /// A null or empty tip falls back to dictionary string #{1599}, the same id ConnectLost uses.
    /// </summary>
    public void ShowServerCloseTip(string tip = null)
    {
        serverChooseWindow.ResumeEnterGameButton();
        MessageBoxController.OpenOKBox(string.IsNullOrEmpty(tip) ? StrDictionary.GetClientDictionaryString("#{1599}") : tip);
    }


    public void ChangeCameraOffset(LoginModel loginmodel, int profession, int sextype)
    {
        // An unknown profession gives id -1; if the table has no row for the id, the method
        // returns with the camera unchanged.
        int loginmodeloffsetId = GetLoginModelOffsetId(loginmodel, profession, sextype);
        Tab_LoginModelOffset loginmodeloffset = TableManager.GetLoginModelOffsetByID(loginmodeloffsetId, 0);
        if (null == loginmodeloffset)
            return;
        // A camera already at the target starts no new move, and any move in progress keeps
        // running.
        if (m_CameraTrans.localPosition == new Vector3(loginmodeloffset.CameraPosX, loginmodeloffset.CameraPosY, loginmodeloffset.CameraPosZ))
            return;

        m_TargetPos = new Vector3(loginmodeloffset.CameraPosX, loginmodeloffset.CameraPosY, loginmodeloffset.CameraPosZ);
        // The delta is taken from the current position, so a new move started midway replaces the
        // old one and restarts the timer from zero.
        m_ChangePos = m_TargetPos - m_CameraTrans.localPosition;
        m_ChangeTimer = 0;
        m_PlayMove = true;
    }

    void UpdateCameraMove()
    {
        if (!m_PlayMove)
            return;

        m_ChangeTimer += Time.deltaTime;
        // Each frame adds delta × deltaTime / 0.5; for a delta of (2,0,0) and frames of 0.1 s that
        // is 0.2 on x per frame, so five frames cover it.
        m_CameraTrans.localPosition += new Vector3(m_ChangePos.x * Time.deltaTime / MoveDuration, m_ChangePos.y * Time.deltaTime / MoveDuration, m_ChangePos.z * Time.deltaTime / MoveDuration);
        // Frame times rarely add up to exactly MoveDuration, so the last step can overshoot;
        // snapping to m_TargetPos removes that error.
        if (m_ChangeTimer >= MoveDuration)
        {
            m_ChangeTimer = 0;
            m_PlayMove = false;
            m_CameraTrans.localPosition = m_TargetPos;
        }
    }

    /// <summary>
    /// Move state set by ChangeCameraOffset and used up by UpdateCameraMove.
    /// </summary>
    float m_ChangeTimer = 0;
    bool m_PlayMove = false;
    Vector3 m_TargetPos = new Vector3();
    Vector3 m_ChangePos = new Vector3();

    /// <summary>
    /// Sex 0 gives the DataIDMale column and any other value DataIDFemale; a missing profession row
    /// gives -1.
    /// </summary>
    public static int GetRoleBaseID(int profession, int sex)
    {
        Tab_ProfessionConfigAll professionconfigall = TableManager.GetProfessionConfigAllByID(profession, 0);
        if (null == professionconfigall)
            return -1;

        if (sex == 0)
            return professionconfigall.DataIDMale;
        else
            return professionconfigall.DataIDFemale;
    }

    /// <summary>
    /// Uses the same sex rule as GetRoleBaseID inside each model, so RoleChoose with sex 1 returns
    /// ChooseRoleModelOffestIDF.
    /// </summary>
    public static int GetLoginModelOffsetId(LoginModel loginmodel, int profession, int sex)
    {
        Tab_ProfessionConfigAll professionconfigall = TableManager.GetProfessionConfigAllByID(profession, 0);
        if (null == professionconfigall)
            return -1;

        if (loginmodel == LoginModel.RoleCreate)
        {
            if (sex == 0)
                return professionconfigall.CreateRoleModelOffestIDM;
            else
                return professionconfigall.CreateRoleModelOffestIDF;
        }
        else if (loginmodel == LoginModel.RoleChoose)
        {
            if (sex == 0)
                return professionconfigall.ChooseRoleModelOffestIDM;
            else
                return professionconfigall.ChooseRoleModelOffestIDF;
        }
        else if (loginmodel == LoginModel.RoleCreateFar)
        {
            if (sex == 0)
                return professionconfigall.CreateRoleFarModelOffestIDM;
            else
                return professionconfigall.CreateRoleFarModelOffestIDF;
        }
        else if (loginmodel == LoginModel.RoleCreateNear)
        {
            if (sex == 0)
                return professionconfigall.CreateRoleNearModelOffestIDM;
            else
                return professionconfigall.CreateRoleNearModelOffestIDF;
        }
        else
            return -1;
    }

    /// <summary>
    /// Acts only while the server window is active and enabled, and closes any open message box so
    /// the queue position is visible.
    /// </summary>
    public void UpdateQueueStatus(int pos)
    {
        if (null != serverChooseWindow && serverChooseWindow.isActiveAndEnabled)
        {
            if (null != MessageBoxController.Instance())
            {
                MessageBoxController.Close();
            }
            serverChooseWindow.UpdateQueue(pos);
        }
    }

    public void EnterGame()
    {
        if (null != serverChooseWindow)
            serverChooseWindow.OnClickEnterGame();
    }

    /// <summary>
    /// The role-data coroutine runs on AssetLoader, so it can outlive this controller; that is why
    /// BeginRequestLoginRoleData checks Instance() before using it.
    /// </summary>
    public void OnSDKLogin()
    {
        PlatformHelper.RecordEvent("07_SDKGetToken");
        AssetLoader.Instance.StartCoroutine(BeginRequestLoginRoleData());
    }

    /// <summary>
    /// Fetches a server list from the CDN path below; only when the download and parsing both
    /// succeed does it initialise the server window, sync role data and fill the existing-role
    /// list. Any failure ends without a message.
    /// </summary>
    public static IEnumerator LoadTestServer()
    {
        WWW retWWWServerList = null;

        string loadPath = "zxydserverlist/serverlist/iOS_Test.txt";
        yield return AssetLoader.Instance.StartCoroutine(DownloadHelper.GetCDNWWW(loadPath,
                                                                                            (value => { retWWWServerList = value; }))) ;
        

        if (null != retWWWServerList && string.IsNullOrEmpty(retWWWServerList.error))
        {
            if (LoginData.InitServerList(retWWWServerList.text))
            {
                if (null != LoginController.Instance())
                {
                    LoginController.Instance().serverChooseWindow.InitWindow();
                }

                // Instance() is checked again after this wait because the controller may be gone
                // by the time the sync finishes.
                yield return AssetLoader.Instance.StartCoroutine(
						   			LoginData.SyncLoginRoleData());

                if (null != LoginController.Instance())
                {
                    LoginController.Instance().serverChooseWindow.InitExistRoleList();
                }
            }
        }
    }

    public static IEnumerator BeginRequestLoginRoleData()
    {
        yield return AssetLoader.Instance.StartCoroutine(LoginData.SyncLoginRoleData());

        if (null != LoginController.Instance())
        {
            LoginController.Instance().serverChooseWindow.InitExistRoleList();
        }
    }
}
