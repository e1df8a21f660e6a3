/*
 * GameManager is a static hub that owns the game's long-lived services and drives scene changes.
 * InitGame runs once and builds a persistent "GameManager" object that carries the sound, network,
 * auto-search and audio listener components, sorts the device into a performance class and loads
 * the tables. EnterGameScene blocks re-entry with m_bLoadingScene and pauses packet receiving,
 * then starts LoadGameScene. That coroutine either leaves the current scene logic or loads scene 2
 * to find it, swaps the scene resource through scene 28 when it differs, and may preload
 * profession effects before calling OnEnterScene. EnterLoginScene, OnConnectLost and
 * OnAccountLogout tear down session data, and SoundClip is a serializable record of sound
 * settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Games.Anchor;
using Games.LogicObj;
using Games.Table;
using Games.Scene;
using Games.GlobeDefine;
using UnityEngine.SceneManagement;

// 游戏管理

public class GameManager
{
    public static bool m_OnLineState = true;
    /// <summary>
    /// Scene class id of the current or target scene; IsInGameScene treats any value of 3 or more
    /// as in-game, and EnterLoginScene resets it to the login scene value.
    /// </summary>
    private static int m_RunningScene = 0;
    /// <summary>
    /// Found on the "GameSceneLogic" object after scene 2 loads, reused across in-game transitions
    /// and set to null by EnterLoginScene; the Show...Window methods dereference it without a
    /// check.
    /// </summary>
    private static GameSceneLogic m_gameSceneLogic = null;
    private static ActiveSceneLogic m_CurActiveScene = null;
    private static bool m_bLoadingScene = false;
    /// <summary>
    /// EnterGameScene copies RunningScene here before switching, and IsLastSceneYaoShouTuXi reads
    /// it.
    /// </summary>
    private static int m_nLastSceneId = 0;
    private static float m_CameraScale = 2.2f;
    ////////////////////////////////////////////////////////////////////////////////
    public static float m_fUIScale = 0.0f;              //UI
    ////////////////////////////////////////////////////////////////////////////////
    private static AutoSearchAgent m_AutoSearch = null;     // 自动寻路
    private static SoundManager m_SoundManager = null;      // 声音管理器
    private static PlayerData m_PlayerDataPool = new PlayerData();  // 角色数据
    ///////////////////////////////////////////////////////////////////////////////////
    private static NetManager m_NetManager = null;
    /// <summary>
    /// Added on demand to the manager object by InitGamePadController, not by InitGame.
    /// </summary>
    private static GamePadController m_GamePadController = null;
    public static GamePadController gamePadController
    {
        get { return m_GamePadController; }
    }
    /// <summary>
    /// Does nothing before InitGame has created the manager object, or while a controller already
    /// exists.
    /// </summary>
    public static void InitGamePadController()
    {
        if (null != m_objGameManager && null == m_GamePadController)
        {
            m_GamePadController = Utils.TryAddComponent<GamePadController>(m_objGameManager);
        }
    }
    /// <summary>
    /// The field keeps its reference, but Unity's overloaded equality makes a destroyed component
    /// compare equal to null, so a later InitGamePadController can add a new one.
    /// </summary>
    public static void CloseGamePadController()
    {
        if (null != m_GamePadController)
        {
            GameObject.Destroy(m_GamePadController);
        }
    }
    ////////////////////////////////////////////////////////////////////////////////////
    private static SceneBlockManager m_BlockSceneManager = null;
    public static SceneBlockManager BlockSceneManager
    {
        get { return m_BlockSceneManager; }
        set { m_BlockSceneManager = value; }
    }
    /// <summary>
    /// Each call replaces any previous block manager; block info for the resource id must be read
    /// before blocks around the player position are loaded.
    /// </summary>
    public static void InitSceneBlockManager(int SceneResourceID, Vector3 mainPlayerPos)
    {
        m_BlockSceneManager = new SceneBlockManager();
        m_BlockSceneManager.InitSceneBlockInfo(SceneResourceID);
        m_BlockSceneManager.UpdateLoadSceneBlock(mainPlayerPos);
    }
    ////////////////////////////////////////////////////////////////////////////////////
    private static TableManager m_TableManager = new TableManager();
    public static TableManager TableManager
    {
        get { return m_TableManager; }
    }
    ////////////////////////////////////////////////////////////////////////////////////
    private static GameObject m_objGameManager = null;

    /// <summary>
    /// Recomputed by each LoadGameScene from the target and previous scene rows.
    /// </summary>
    private static bool m_bUseLoadingEffect = false;
    public static bool IsUseLoadingEffect
    {
        get { return m_bUseLoadingEffect; }
    }
    ////////////////////////////////////////////////////////////////////////////////////
    private static List<int> m_preloadEffectPro = new List<int>();
    ///////////////////////////////////////////////////////////////////////////////
    public static int ServerAnsiTime = 0;
    public static string My3dTouchEnvent = null;

    /// <summary>
    /// Private constructor, so the class is only used through its static members.
    /// </summary>
    private GameManager() { }

    /// <summary>
    /// Example: 1536 MB of memory gives LOW whatever the cores; 2560 MB with 4 cores gives MIDDLE;
    /// 3000 MB with 8 cores gives HIGH, because more than 4 cores skips MIDDLE; 4096 MB with 4
    /// cores also gives HIGH.
    /// </summary>
    private static void InitDeviceClassify()
    {
        if (SystemInfo.systemMemorySize < 2048 || SystemInfo.processorCount < 4)
        {
            Display.DeviceClassify = DEVICE_CLASSIFY.LOW;
        }
        else if (SystemInfo.systemMemorySize < 3072 && SystemInfo.processorCount <= 4)
        {
            Display.DeviceClassify = DEVICE_CLASSIFY.MIDDLE;
        }
        else
        {
            Display.DeviceClassify = DEVICE_CLASSIFY.HIGH;
        }
        // Display effects are chosen only after the class has been set.
        Display.LoadDisplayEffectByDeviceClassify();
    }

    public static void InitGame()
    {
        // Guard that makes InitGame idempotent: a second call returns before anything is created
        // twice.
        if (null != m_objGameManager)
        {
            return;
        }

        // Unity ignores targetFrameRate while vSyncCount is non-zero, so vSync is switched off
        // first for the 30 fps cap to apply.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 30;
        Application.runInBackground = true;

        m_objGameManager = new GameObject("GameManager");
        // Kept across scene loads so the components added below live for the whole session.
        GameObject.DontDestroyOnLoad(m_objGameManager);

        InitDeviceClassify();

        // 初始化各种数据管理器
        UserConfigData.InitDoc();
        AutoPlayerData.InitDoc();
        PersonalChatData.InitDoc();
        KillInfoData.InitDoc();
        AppMessagePushSetData.InitDoc();
        DebugInfo.Create();
        AssetManager.LoadObj("Prefab/Logic/FingerGestures", "FingerGestures");
        m_SoundManager = Utils.TryAddComponent<SoundManager>(m_objGameManager);
        m_NetManager = Utils.TryAddComponent<NetManager>(m_objGameManager);
        m_AutoSearch = Utils.TryAddComponent<AutoSearchAgent>(m_objGameManager);

        // A separate persistent object that hosts only the platform listener.
        GameObject objPlatfromListener = new GameObject("PlatformListener");
        GameObject.DontDestroyOnLoad(objPlatfromListener);
        Utils.TryAddComponent<PlatformListener>(objPlatfromListener);

        Utils.TryAddComponent<AudioListener>(m_objGameManager);
        m_TableManager.InitTable();
    }

    public static int RunningScene
    {
        get { return m_RunningScene; }
        set { m_RunningScene = value; }
    }

    /// <summary>
    /// Scene ids below 3 count as non-game scenes, such as the ones the game starts from.
    /// </summary>
    public static bool IsInGameScene()
    {
        return m_RunningScene >= 3;
    }

    public static ActiveSceneLogic CurActiveScene
    {
        get { return m_CurActiveScene; }
        set { m_CurActiveScene = value; }
    }

    public static bool LoadingScene
    {
        get { return m_bLoadingScene; }
    }

    public static int LastSceneId
    {
        get { return m_nLastSceneId; }
        set { m_nLastSceneId = value; }
    }

    public static AutoSearchAgent AutoSearch
    {
        get { return m_AutoSearch; }
        set { m_AutoSearch = value; }
    }

    public static float CameraScale
    {
        get { return m_CameraScale; }
        set { m_CameraScale = value; }
    }

    public static SoundManager SoundManager
    {
        get { return m_SoundManager; }
        set { m_SoundManager = value; }
    }

    public static PlayerData PlayerDataPool
    {
        get { return m_PlayerDataPool; }
        set { m_PlayerDataPool = value; }
    }

    public static NetManager NetManager
    {
        get { return m_NetManager; }
        set { m_NetManager = value; }
    }

    /** 进入游戏中的场景
     *  会有loading场景过渡
     */
    public static void EnterGameScene(int gameSceneID)
    {
        if (m_bLoadingScene)
        {
            return;
        }

        // The build index of the loaded scene, read as a SCENE_DEFINE value.
        SCENE_DEFINE curSceneID = (SCENE_DEFINE)Application.loadedLevel;

        if (curSceneID == SCENE_DEFINE.SCENE_LAUNCH)
        {
            LogModule.ErrorLog("can not enter game from launch");
            return;
        }

        LastSceneId = RunningScene;

        // The main player's navigation agent is stopped and disabled so it doesn't keep moving
        // while the scene is swapped.
        if (ObjManager.MainPlayer != null)
        {
            if (ObjManager.MainPlayer.NavAgent != null && ObjManager.MainPlayer.NavAgent.enabled)
            {
                ObjManager.MainPlayer.NavAgent.Stop();
                ObjManager.MainPlayer.NavAgent.enabled = false;
            }
        }

        // The flag is cleared when LoadGameScene ends or stops early. Until then, both
        // EnterGameScene and EnterLoginScene return at once.
        m_bLoadingScene = true;
        // Incoming packets are held during the change; the early-exit branches of LoadGameScene
        // start receiving again.
        Network.NetworkLogic.StopReceivePacket();
        AssetLoader.Instance.StartCoroutine(LoadGameScene(gameSceneID));
    }

    private static IEnumerator LoadGameScene(int gameSceneID)
    {
        // An unknown scene id ends the load at once, clearing the flag and resuming packets.
        Tab_SceneClass tabSceneClass = TableManager.GetSceneClassByID(gameSceneID, 0);
        if (null == tabSceneClass)
        {
            m_bLoadingScene = false;
            Network.NetworkLogic.StartReceivePacket();
            yield break;
        }

        // Example: if the target's EnterSceneEffect is 1 and the previous scene's LeaveSceneEffect
        // is 0, the effect is off; if the previous scene has no table row, it stays on.
        m_bUseLoadingEffect = (tabSceneClass.EnterSceneEffect > 0);
        if (m_bUseLoadingEffect)
        {
            Tab_SceneClass tabLastSceneClass = TableManager.GetSceneClassByID(m_RunningScene, 0);
            if (null != tabLastSceneClass && tabLastSceneClass.LeaveSceneEffect == 0)
            {
                m_bUseLoadingEffect = false;
            }
        }

        // Compares the target's resource build index with the scene that is loaded now, before any
        // load below changes it.
        bool bSameSceneRes = (tabSceneClass.SceneResource == Application.loadedLevel);
        bool bSameSceneClass = (m_RunningScene == gameSceneID);

        //离开老场景的Logic
        if (IsInGameScene() && null != m_gameSceneLogic)
        {
            //必须在调用OnLeaveScene之前更改场景值，让其他人获取到当前场景值
            m_RunningScene = gameSceneID;
            // Waits for the old scene logic's leave coroutine to finish before any resource swap.
            yield return AssetLoader.Instance.StartCoroutine(m_gameSceneLogic.OnLeaveScene(bSameSceneRes, bSameSceneClass));
        }
        else
        {
            // Path taken when the game is not in a game scene or has no scene logic yet: scene 2
            // is loaded and must hold an object named "GameSceneLogic" with that component.
            m_RunningScene = gameSceneID;
            yield return SceneManager.LoadSceneAsync(2);
            GameObject objSceneLogic = GameObject.Find("GameSceneLogic");

            if (null == objSceneLogic)
            {
                LogModule.ErrorLog("SceneLogicObj not find in cur scene");
                m_bLoadingScene = false;
                Network.NetworkLogic.StartReceivePacket();
                yield break;
            }

            m_gameSceneLogic = objSceneLogic.GetComponent<GameSceneLogic>();
            if (null == m_gameSceneLogic)
            {
                LogModule.ErrorLog("SceneLogic not find in SceneLogic Obj");
                m_bLoadingScene = false;
                Network.NetworkLogic.StartReceivePacket();
                yield break;
            }
        }

        //如果要进入场景资源不同，加载场景资源
        if (!bSameSceneRes)
        {
            // Progress is shown at 95% while the scene resource is swapped.
            m_gameSceneLogic.SetLoadPercent(0.95f);
            yield return new WaitForSeconds(0.2f);

            // Loading scene 28 first drops the old scene, so releasing the bundle pool and
            // UnloadUnusedAssets can free its assets before the target resource scene loads.
            SceneManager.LoadScene(28);
            yield return new WaitForSeconds(0.1f);
            AssetLoader.Instance.ReleaseBundlePool();
            yield return Resources.UnloadUnusedAssets();

            yield return SceneManager.LoadSceneAsync(tabSceneClass.SceneResource);
            yield return new WaitForSeconds(0.2f);
            // For a profession not yet preloaded, OnEnterScene is deferred to
            // BeginPreLoadProEffect or its bundle callback; otherwise the scene is entered here at
            // 100% after an unload and a GC pass.
            LoginData.RoleData lastRole = LoginData.GetLastRoleData();
            if(lastRole != null && !m_preloadEffectPro.Contains(lastRole.profession))
            {
                m_preloadEffectPro.Add(lastRole.profession);
                BeginPreLoadProEffect(lastRole.profession);
            }
            else
            {
                m_gameSceneLogic.SetLoadPercent(1.0f);
                yield return Resources.UnloadUnusedAssets();
                System.GC.Collect();
                yield return new WaitForSeconds(0.1f);
                m_gameSceneLogic.OnEnterScene(bSameSceneRes);
            }
        }
        else
        {
            // Same resource scene: no reload, the scene logic enters directly.
            m_gameSceneLogic.OnEnterScene(bSameSceneRes);
        }

        // The flag is cleared here even when OnEnterScene still waits on the effect bundle
        // callback.
        m_bLoadingScene = false;
    }
    /// <summary>
    /// Without a preload row for the profession, the scene is entered at once; otherwise entries
    /// equal to "-1" are skipped, and the rest are queued as effect bundles whose completion calls
    /// FinishPerLoadProEffect.
    /// </summary>
    private static void BeginPreLoadProEffect(int curPro)
    {
        Tab_ProfessionConfigPreEffect tabTable = TableManager.GetProfessionConfigPreEffectByID(curPro, 0);
        if (null == tabTable)
        {
            m_gameSceneLogic.OnEnterScene(false);
            return;
        }

        // 添加加载资源
        BundleTask bundleTask = new BundleTask(FinishPerLoadProEffect);
        for (int effectIndex = 0; effectIndex < tabTable.getEffectNameCount(); ++effectIndex)
        {
            string effectName = tabTable.GetEffectNamebyIndex(effectIndex);
            if (effectName == "-1")
            {
                continue;
            }
            bundleTask.Add(BundleTask.BundleType.EFFECT, effectName, "tagEffect", false);
        }
        AssetManager.LoadBundle(bundleTask);
    }
    /// <summary>
    /// Each loaded asset is instantiated once at a far-off position and destroyed right away, and
    /// units with a null asset are skipped; this path is only reached when the resource changed,
    /// hence OnEnterScene(false).
    /// </summary>
    private static void FinishPerLoadProEffect(BundleTask task)
    {
        foreach(BundleTaskUnit bundleUnit in task.FinishList)
        {
            if(bundleUnit.assetLoaded != null)
            {
                GameObject go = GameObject.Instantiate(bundleUnit.assetLoaded) as GameObject;
                go.transform.localPosition = new Vector3(10000,10000,10000);
                GameObject.Destroy(go);
            }
        }
        m_gameSceneLogic.OnEnterScene(false);
    }

    /// <summary>
    /// Needs a scene logic from a previous LoadGameScene; after EnterLoginScene the field is null.
    /// </summary>
    public static void ShowGameSceneLoadingWindow(bool bShow)
    {
        m_gameSceneLogic.ShowLoadingWindow(bShow, true);
    }

    public static void ShowCGBackGroundWindow(bool bShow)
    {
        m_gameSceneLogic.ShowCGBackGroundWindow(bShow);
    }

    /// <summary>
    /// The anchor handler is stopped before the loading guard, so it stops even when the call is
    /// ignored.
    /// </summary>
    public static void EnterLoginScene()
    {
        AnchorManager.AnchorHandleStop();
        if (m_bLoadingScene)
        {
            return;
        }

        SCENE_DEFINE curSceneID = (SCENE_DEFINE)Application.loadedLevel;
        if (curSceneID == SCENE_DEFINE.SCENE_LOGIN)
        {
            LogModule.ErrorLog("already in login scene");
            return;
        }

        if (curSceneID == SCENE_DEFINE.SCENE_LAUNCH)
        {
            // From the launch scene the login scene is loaded directly, skipping the cleanup
            // below.
            SceneManager.LoadScene((int)SCENE_DEFINE.SCENE_LOGIN);
            return;
        }

        // The scene logic is destroyed first, then the session caches are cleared, and only then
        // is the reference dropped and the login scene loaded.
        if (null != m_gameSceneLogic)
        {
            m_gameSceneLogic.OnDestroyScene();
        }

        //与场景管理相关Manager的处理
        ObjManager.CleanPools();
        PlayerDataPool.CleanUp();
        MailData.CleanMailData();
        RebateData.CleanRebateData();
        PersonalRebate.CleanUpPersonalRebate();
        ChatInfoController.CleanTellChat();
        SoulBodyController.CleanData();
        SoulBodyWindow_GuiJieRet.CleanGuiJieRet();

        m_gameSceneLogic = null;

        // Set before loading so IsInGameScene reports false from here on.
        m_RunningScene = (int)SCENE_DEFINE.SCENE_LOGIN;
        SceneManager.LoadScene((int)SCENE_DEFINE.SCENE_LOGIN);
    }

    //断线之后清除所有资源
    public static void OnConnectLost()
    {
        // Clears session-bound data and UI state but keeps the current scene, unlike
        // EnterLoginScene.
        MailData.CleanMailData();

        // The social UI is closed only when a mail reading window exists.
        if (null != ReadMailLogic.Instance())
        {
            UIManager.CloseUI(UIInfo.SocialRoot);
        }

        Team.CleanUpOnConnect();

        // Unity objects convert to bool, so this tests that a UIManager instance exists before the
        // hidden bars are restored.
        if (UIManager.Instance())
        {
            UIManager.Instance().HideCopySceneRoot = false;
            UIManager.Instance().HideMenuBar = false;
        }

        if (m_CurActiveScene != null && m_CurActiveScene.CutsceneManager != null)
        {
            m_CurActiveScene.CutsceneManager.OnConnectLost();
        }
        
        // Chat room, guild and survey state is reset; SurveyId returns to -1.
        if (PlayerDataPool != null)
        {
            PlayerDataPool.m_LiveShowRoomInfo = null;
            PlayerDataPool.ChatRoomList.Clear();
            PlayerDataPool.m_ChatRoomInfo = null;
            PlayerDataPool.m_ChatRoomSentGift = false;
            PlayerDataPool.GuildInfo.CleanUp();
            PlayerDataPool.SurveyId = -1;
            PlayerDataPool.SurveyStart = 0;
            PlayerDataPool.SurveyEnd = 0;
            PlayerDataPool.GuildInfo.m_GuildNewAttrAddition.Clear();
        }
        // The progress window is closed only while it is active.
        if (TransforDurationController.Instance() != null &&
            TransforDurationController.Instance().gameObject.activeSelf)
        {
            UIManager.CloseUI(UIInfo.TransforDurationProgress);
        }
        AnchorManager.AnchorHandleStop();
    }

    //断线之后退出账号
    public static void OnAccountLogout()
    {
        // After disconnecting: with no login controller and a game scene, the login scene is
        // loaded; with a login controller, server choice is shown; in any other case nothing more
        // happens.
        Network.NetworkLogic.Disconnect();

        if (null == LoginController.Instance())
        {
            if (IsInGameScene())
            {
                EnterLoginScene();
            }
        }
        else
        {
            //////////////////////////////////////////////////////////////////////////
            LoginController.Instance().ShowServerChoose();
            //////////////////////////////////////////////////////////////////////////
        }
    }

    /// <summary>
    /// Stores the role guid, reads the three local data files named by their getters, then updates
    /// account role info and the auto-team tip data.
    /// </summary>
    public static void OnRoleEnterGame(ulong guid)
    {
        PlayerPreferenceData.LastRoleGUID = guid;

        AutoPlayerData.ReadClientAutoData(AutoPlayerData.GetAutoPlayerDataFileName());
        PersonalChatData.ReadClientChatData(PersonalChatData.GetChatDataFileName());
        KillInfoData.ReadKillInfoData(KillInfoData.GetKillInfoDataFileName());

        LoginData.UpdateAccountRoleInfo(guid);

        UserConfigData.ReadAutoTeamAlreadyTipData();
    }

    /** 設置音頻監聽開關
     */
    public static void SetAudioListenerEnable(bool bEnable)
    {
        // Before InitGame there is no manager object, so the call has no effect.
        if (m_objGameManager == null)
        {
            return;
        }

        AudioListener audioListener = m_objGameManager.GetComponent<AudioListener>();
        if (audioListener != null)
        {
            audioListener.enabled = bEnable;
        }
    }

    /// <summary>
    /// Writing this public field directly skips the button refresh that the IsInBigWorld setter
    /// does.
    /// </summary>
    public static bool m_IsInBigWorld = false;

    /**
     * 进入大世界的回调
     */
    public static bool IsInBigWorld
    {
        get
        {
            return m_IsInBigWorld;
        }
        // The big world button is refreshed only when the copy scene root exists.
        set
        {
            m_IsInBigWorld = value;
            if (null != CopySceneRootLogic.Instance())
            {
                CopySceneRootLogic.Instance().UpdateBWButton();
            }
        }
    }

    public static bool IsConnectBW = false;

    /// <summary>
    /// Sends the request only; no local state changes here.
    /// </summary>
    public static void ChangeBackOriginWorld()
    {
        CG_QUEST_CHANGETO_ORIGINWORLD_PAK packet = new CG_QUEST_CHANGETO_ORIGINWORLD_PAK();
        packet.SendPacket();
    }

    /// <summary>
    /// The request carries the fixed values questtype 1 and sceneclassid 700.
    /// </summary>
    public static void ChangeToBigWorldMainCity()
    {
        CG_QUEST_CHANGETOBIGWORLD_PAK packet = new CG_QUEST_CHANGETOBIGWORLD_PAK();
        packet.data.questtype = 1;
        packet.data.sceneclassid = 700;
        packet.SendPacket();
    }

    /// <summary>
    /// True only when the last scene has a table row whose CopySceneID is 29; a missing row gives
    /// false.
    /// </summary>
    public static bool IsLastSceneYaoShouTuXi()
    {
        Tab_SceneClass tableScene = TableManager.GetSceneClassByID(m_nLastSceneId, 0);
        if (null != tableScene && tableScene.CopySceneID == 29)
        {
            return true;
        }

        return false;
    }
}


/// <summary>
/// Unity serializes the public fields, but the private m_Audioclip has no SerializeField attribute,
/// so the clip is not saved with the data and is only set through Audioclip.
/// </summary>
[System.Serializable]
public class SoundClip
{
    public string m_name = "";
    public string m_path = "";
    public float m_minDistance = 10.0f;
    public float m_volume = 1.0f;
    public short m_curMaxPlayingCount = 1;     /// 同时可以播放该音效的数量

    public short m_priority = 128;
    /// <summary>
    /// -1 is the default id until one is assigned.
    /// </summary>
    public short m_uID = -1;
    private AudioClip m_Audioclip;
    public float m_delay;
    public float m_panLevel;

    public float m_spread;

    public bool m_isLoop;

    public float m_LastActiveTime;

    public AudioClip Audioclip
    {
        get { return m_Audioclip; }
        set { m_Audioclip = value; }
    }
}
