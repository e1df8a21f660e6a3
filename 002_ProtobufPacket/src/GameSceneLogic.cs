/*
 * Runs the client's scene transitions as a single MonoBehaviour that lives across scene loads. It
 * shows and fades the loading screens and moves a loading percentage toward a target, and it does
 * the bookkeeping for leaving and entering a scene. OnLeaveScene is a coroutine: it clears targets
 * and UI, may play a mount and camera exit animation, then raises the loading window. OnEnterScene
 * then rebuilds the main player from cached server data and applies per-scene UI and preference
 * rules. On a first load it opens the base HUD and resumes packet reception; on a same-scene move
 * it acknowledges the server and resumes packets after a delay. SetLoadPercent sets the target
 * that FixedUpdate steps toward, Update runs the fade timers that ShowLoadingWindow arms, static
 * fields keep preference snapshots between scene entries, and two delegates tell listeners about
 * each transition.
 */
using UnityEngine;
using System.Collections;
using Games.Table;

/// <summary>
/// Awake stores the instance and keeps both this object and uiRoot alive through scene loads, so
/// one instance spans every transition until OnDestroyScene destroys them.
/// </summary>
public class GameSceneLogic : MonoBehaviour
{
    //loading相关..一下
    const float m_cgFadeMax = 1.0f;

    /// <summary>
    /// Update divides the remaining fade-out time by this value to get the backdrop alpha.
    /// </summary>
    const float m_fadeoutMax = 1.0f;
    /// <summary>
    /// Length of the fade-in in seconds. Update sets alpha to 1 - remaining/0.5, so with 0.25 s
    /// left the alpha is 0.5.
    /// </summary>
    const float m_fadeinMax = 0.5f;

    /// <summary>
    /// The cloud and scene windows are used when GameManager.IsUseLoadingEffect is set, and the
    /// normal window otherwise. ShowLoadingWindow switches between them so only one style is
    /// visible.
    /// </summary>
    public GameObject cloudLoadingWindow;
    public GameObject normalLoadingWindow;
    public GameObject CGBackGroundWindow;
    public GameObject sceneLoadingWindow;

    /// <summary>
    /// Update changes this backdrop's alpha every frame while a fade timer is running.
    /// </summary>
    public UITexture sceneLoadingBack;
    public UIPanel panelCGBack;

    public UILabel labelCloud;
    public UILabel labelCGTip;
    public UILabel labelNormalLoadingTip;
    public UILabel labelCloudLoadingTip;

    /// <summary>
    /// Seconds left before the CG background window is hidden. A value of zero means no countdown.
    /// ShowLoadingWindow sets it to m_cgFadeMax when it hides the loading screen while that window
    /// is active.
    /// </summary>
    float m_cgbackFadeTimer = 0.0f;

    /// <summary>
    /// Used only in the non-effect loading style, where FixedUpdate feeds it m_curProcess / 100.
    /// </summary>
    public ClipSlider normalLoadingSlider;

    /// <summary>
    /// Both fade timers count down in Update, and a pending fade-out takes priority over the
    /// fade-in.
    /// </summary>
    float m_fadeoutTimer = 0.0f;
    float m_fadeinTimer = 0.0f;

    //base ui ,如导航条，角色头像血蓝，经验条，技能快捷栏等
    public GameObject uiRoot;
    /// <summary>
    /// Stops LoadGameUI from opening the base HUD more than once for this instance.
    /// </summary>
    bool m_bInitUI = false;

    /// <summary>
    /// m_nextProcess is the target percentage set by SetLoadPercent, and m_curProcess is the
    /// displayed value that FixedUpdate moves up toward it.
    /// </summary>
    int m_nextProcess;
    int m_curProcess;

    GameObject m_CameraTopUI;
    /// <summary>
    /// Created on first request by CreateFakeObjRoot and destroyed by OnDestroyScene.
    /// </summary>
    GameObject m_fakeObjRoot = null;
    static GameSceneLogic m_instance = null;
    /// <summary>
    /// These static snapshots hold preferences while scene 95 is active. A value of -1 means
    /// nothing was saved, and 0 or 1 encode a boolean.
    /// </summary>
    static int m_OthersSkillEffectEnable = -1;
    static int m_SystemShowOtherPlayerCount = -1;
    static int m_SystemWallVisionEnable = -1;
    /// <summary>
    /// Scene id from the previous OnEnterScene call. Comparing against it means only a real move
    /// into or out of scene 95 saves or restores the preferences.
    /// </summary>
    static int m_TempRunningScene = -1;

    /// <summary>
    /// delChangeScene gets true on entry and false on leave. delLoadingEffect gets the inverse of
    /// ShowLoadingWindow's bShow, so it gets true when the loading screen hides.
    /// </summary>
    public delegate void DelChangeSceneNotify(bool bEnter);

    public DelChangeSceneNotify delChangeScene;
    public DelChangeSceneNotify delLoadingEffect;

    public Camera m_CameraSpine;
    /// <summary>
    /// Returns null before Awake has run and after OnDestroyScene or OnDestroy.
    /// </summary>
    public static GameSceneLogic Instance()
    {
        return m_instance;
    }

    void Awake()
    {
        m_instance = this;
        DontDestroyOnLoad(this.gameObject);
        DontDestroyOnLoad(uiRoot);

        // With no SetLoadPercent call yet, the indicator climbs to 50 while the first scene loads.
        m_nextProcess = 50; //给个初始值
        // bRightNow = true shows the loading screen at full opacity with no fade-in.
        ShowLoadingWindow(true, true);

        m_CameraTopUI = GameObject.Find("Camera-TopTopUI");

        if (m_CameraSpine != null)
        {
            // The ortho size shrinks as the logic width grows. For example, a logic width of 1140
            // gives 2.06 - 1.0 = 1.06.
            m_CameraSpine.orthographicSize = 2.06f - UIRootAdapter.GetLogicWidth() / 1140.0f;
        }
    }

    void FixedUpdate()
    {
        // Each fixed step adds a truncated integer amount, and the clamp below caps the value at
        // the last target. If the target is lowered, the value drops to it at once.
        m_curProcess += (int)(Time.fixedDeltaTime*150f);
        if (m_curProcess > m_nextProcess)
            m_curProcess = m_nextProcess;
        if(!GameManager.IsUseLoadingEffect)
            normalLoadingSlider.SetNextProgress((float)m_curProcess / 100.0f);
        else
        {
            if (null != labelCloud)
                labelCloud.text = string.Format("{0}%", m_curProcess);
        }

        // SceneInteract gets its fixed-step tick from here, because this object outlives
        // individual scenes.
        if (SceneInteract.GetInstance() != null)
        {
            SceneInteract.GetInstance().UpdateForFixed();
        }
    }

    void Update()
    {
       if(GameManager.IsUseLoadingEffect)
       {
            if (m_fadeoutTimer > 0.0f)
            {
                m_fadeoutTimer -= Time.deltaTime;
                sceneLoadingBack.alpha = m_fadeoutTimer / m_fadeoutMax;
                if (m_fadeoutTimer <= 0.0f)
                {
                    // When the fade-out finishes, both the backdrop and the cloud window are
                    // turned off.
                    sceneLoadingBack.gameObject.SetActive(false);
                    cloudLoadingWindow.gameObject.SetActive(false);
                }
            }
            else
            {
                // The fade-in runs only when no fade-out is pending.
                if (m_fadeinTimer > 0.0f)
                {
                    m_fadeinTimer -= Time.deltaTime;
                    sceneLoadingBack.alpha = 1.0f - (m_fadeinTimer / m_fadeinMax);
                }
            }
        }

        // When the CG background countdown reaches zero, the window hides and its panel alpha is
        // reset to 1 for next time. Then cutscene 170 plays with OnFirstMainCityTVOver as its
        // callback.
        if (m_cgbackFadeTimer > 0.0f)
        {
            m_cgbackFadeTimer -= Time.deltaTime;
            if (m_cgbackFadeTimer <= 0.0f)
            {
                CGBackGroundWindow.SetActive(false);
                m_cgbackFadeTimer = 0.0f;
                panelCGBack.alpha = 1f;
                if(GameManager.CurActiveScene != null && GameManager.CurActiveScene.CutsceneManager != null)
                {
                    GameManager.CurActiveScene.CutsceneManager.PlayCutscene(170, OnFirstMainCityTVOver, null);
                }
            }
        }
    }

    /// <summary>
    /// Applies the BGM flag held in CGPlayLogic.EnableBGM to the sound manager, then resets that
    /// flag to true. Nothing changes if there is no sound manager.
    /// </summary>
    void OnFirstMainCityTVOver(object param)
    {
        if(GameManager.SoundManager != null)
        {
            GameManager.SoundManager.EnableBGM = CGPlayLogic.EnableBGM;
            CGPlayLogic.EnableBGM = true;
        }
    }

    /// <summary>
    /// Takes a fraction of the load, not a percentage. For example, 0.75 becomes a target of 75.
    /// </summary>
    public void SetLoadPercent(float percent)
    {
        m_nextProcess = (int)(percent * 100.0f);
    }

    /// <summary>
    /// bSameScene picks between a full first load and an in-place move that reuses the current
    /// scene.
    /// </summary>
    public void OnEnterScene(bool bSameScene)
    {
        if (UIManager.Instance() != null)
        {
            // Turns the UI root back on after OnLeaveScene turned it off.
            UIManager.Instance().SetRootActive(true);
        }
        //开始场景之前清除
        if (SceneInteract.GetInstance() != null)
        {
            // Clears old scene interactions before the main player below is created.
            SceneInteract.GetInstance().ChangeSceneForClear();
        }

        // The main player is created where the server's scene entry put it, with the chosen role's
        // own data; an object left under the same server id is replaced.
        PlayerData.MainPlayerCreateCache cache = GameManager.PlayerDataPool.CreateMainPlayerCache;
        Obj_Init_Data initData = new Obj_Init_Data();
        initData.m_ServerID = cache.m_ServerID;
        initData.m_fX = cache.m_fX;
        initData.m_fZ = cache.m_fZ;
        initData.m_SceneID = cache.m_SceneID;
        // If no role data exists, the appearance and identity fields keep their default values.
        LoginData.RoleData role = LoginData.GetLastRoleData();
        if (null != role)
        {
            initData.m_Guid = role.guid;
            initData.m_StrName = role.name;
            initData.m_nLevel = role.level;
            initData.m_nProfession = role.profession;
            initData.m_nSexType = role.sexType;
            initData.m_BodyVisualId = role.bodyvisual;
            initData.m_FaceVisualId = role.facevisual;
            initData.m_HairVisualId = role.hairvisual;
            initData.m_WeaponVisualId = role.weaponvisual;
            initData.m_TalismanVisualId = role.talismanvisual;
            initData.m_WeaponRefineVisual = role.weaponrefinevisual;
            initData.m_WeaponPolishVisual = role.weaponpolishvisual;
            initData.m_BodyColorEffectVisual = role.bodycoloreffectvisual;
        }
        ObjManager.NewCharacterObj(Games.GlobeDefine.OBJ_TYPE.OBJ_MAIN_PLAYER, initData);

        // Sets up pickable items for the scene id now running.
        PickItemsDrawer.InitPickItems(GameManager.RunningScene);

        PVEData.CheckAutoShowChallengeUI();
        // On entering scene 95 from a different scene, the current preferences are saved and then
        // turned off. If the previous scene was also 95, the save is skipped, so the originals are
        // not overwritten by the values turned off here.
        if (GameManager.RunningScene == 95)
        {
            if (m_TempRunningScene != 95)
            {
                m_OthersSkillEffectEnable = PlayerPreferenceData.OthersSkillEffectEnable ? 1 : 0;
                PlayerPreferenceData.OthersSkillEffectEnable = false;

                m_SystemShowOtherPlayerCount = PlayerPreferenceData.SystemShowOtherPlayerCount;
                PlayerPreferenceData.SystemShowOtherPlayerCount = 0;

                // SystemPlayerCount is cleared along with the display count it mirrors.
                PlayerPreferenceData.SystemPlayerCount = 0;

                m_SystemWallVisionEnable = PlayerPreferenceData.SystemWallVisionEnable ? 1 : 0;
                PlayerPreferenceData.SystemWallVisionEnable = false;
            }
        }
        else
        {
            // Restores preferences only when moving out of 95. Any snapshot still at -1 is left
            // alone.
            if (m_TempRunningScene == 95)
            {
                if (m_OthersSkillEffectEnable != -1)
                {
                    PlayerPreferenceData.OthersSkillEffectEnable = (m_OthersSkillEffectEnable == 1) ? true : false;
                }

                if (m_SystemShowOtherPlayerCount != -1)
                {
                    PlayerPreferenceData.SystemShowOtherPlayerCount = m_SystemShowOtherPlayerCount;

                    // Maps the restored display count to the option index: 0→0, 5→1, 7→2, 10→3.
                    // Any other count leaves SystemPlayerCount unchanged.
                    switch (PlayerPreferenceData.SystemShowOtherPlayerCount)
                    {
                        case 0:
                            PlayerPreferenceData.SystemPlayerCount = 0;
                            break;
                        case 5:
                            PlayerPreferenceData.SystemPlayerCount = 1;
                            break;
                        case 7:
                            PlayerPreferenceData.SystemPlayerCount = 2;
                            break;
                        case 10:
                            PlayerPreferenceData.SystemPlayerCount = 3;
                            break;
                    }
                }

                if (m_SystemWallVisionEnable != -1)
                {
                    PlayerPreferenceData.SystemWallVisionEnable = (m_SystemWallVisionEnable == 1) ? true : false;
                }
            }
        }

        // Recorded after both branches so the next entry compares against this scene.
        m_TempRunningScene = GameManager.RunningScene;

        if (PlayerFrameController.Instance() != null)
        {
            PlayerFrameController.Instance().OnLevelChange();
        }

        //屏蔽iOS直播
        iOSLiveShowController.TestLiveShowState();

        //如果是城镇（1000~1249）关闭主菜单---------------------------------------------
        if (1000 <= GameManager.RunningScene && GameManager.RunningScene <= 1249 )
        {
            // The menu bar closes only if its controller currently exists.
            if (MenuBarController.Instance() != null)
            {
                UIManager.CloseUI(UIInfo.MenuBar);
            }
        }

        //2.如果是（26）帮派会场

        if (GameManager.RunningScene == 26)
        {
            if (MenuBarController.Instance() != null)
            {
                UIManager.CloseUI(UIInfo.MenuBar);
            }
            UIManager.ShowUI(UIInfo.GuildWarScore, null, null);
            // A pending war line of 0 or more is pushed into the radar. The else branch resets it
            // to -1 so a stale line does not carry into other scenes.
            if (Games.LogicObj.Obj_MainPlayer.s_WillChangeGuildWarLine >= 0)
            {
                if (null != RadarWindow.Instance())
                {
                    RadarWindow.Instance().m_GuildWarLine = Games.LogicObj.Obj_MainPlayer.s_WillChangeGuildWarLine;
                    RadarWindow.Instance().UpdateLine();
                }
            }
        }
        else
        {
            UIManager.CloseUI(UIInfo.GuildWarScore);
            UIManager.CloseUI(UIInfo.GuildWarResult);
            Games.LogicObj.Obj_MainPlayer.s_WillChangeGuildWarLine = -1;
            if (null != RadarWindow.Instance())
            {
                RadarWindow.Instance().m_GuildWarLine = -1;
            }
        }

        //5.婚礼场景 57 显示帮助界面
        if (GameManager.RunningScene == 56 || GameManager.RunningScene == 57)
        {
            // The marriage help opens only when BigWorldAutoTeamController.m_ShowNumber is zero or
            // less.
            if(BigWorldAutoTeamController.m_ShowNumber <= 0)
               UIManager.ShowUI(UIInfo.MarriageHelp, null, null);
        }
        else
        {
            UIManager.CloseUI(UIInfo.MarriageHelp);
        }

        //6.如果是射雕场 	显示射雕场界面！！表格里面当前没有配置不在射雕场打开，所以使用场景ID	

        if (GameManager.LastSceneId == 27 && GameManager.RunningScene != 27 && GameManager.RunningScene > 2)
        {
            // Runs only when the previous scene was 27 and the new one is a different scene with
            // id above 2. It reopens the PKOnline UI with the copy-scene-root return flag cleared.
            PKOnlineController.SetReturnToCopySceneRoot(false);
            UIManager.ShowUI(UIInfo.PKOnline, null, null);
        }

        //7.如果是神武天策场	(184) 显示神武天策场界面

        if (GameManager.LastSceneId == 184 && GameManager.RunningScene != 184 && GameManager.RunningScene > 2)
        {
            // Same rule as for scene 27: this runs only when leaving 184 for another scene with id
            // above 2.
            UIManager.ShowUI(UIInfo.ShenWuTianJiTaRoot, null, null);
        }

        //9.经验领取界面
        if (GameManager.PlayerDataPool.IsNeedShowPrayExpReceive())
        {
            UIManager.ShowUI(UIInfo.PrayExp, null, null);
        }

        // Cleans the couple status only on arrival from another scene, so reloading 97 keeps it.
        if (GameManager.LastSceneId != 97 && GameManager.RunningScene == 97)
        {
            CoupleBPStart.CleanUpBpStatus();
        }

        //10 情侣黄金副本
        if (GameManager.RunningScene != 97)
        {
            UIManager.CloseUI(UIInfo.CoupleBPSuccessInfo);
        }
        else
        {
            UIManager.ShowUI(UIInfo.CoupleBPSuccessInfo, null, null);
        }

        //11 进入竞技场
        if (GameManager.RunningScene != 703 && GameManager.RunningScene != 94)
        {
            // The arena view stays open only in scenes 703 and 94.
            UIManager.CloseUI(UIInfo.BigWorldPvPView);
        }
            

        if(GameManager.RunningScene == 3)
        {
            // Records platform analytics events for reaching scene 3 and scene 5.
            PlatformHelper.RecordEvent("12_EnterFirstScene");
        }
        else if(GameManager.RunningScene == 5)
        {
            PlatformHelper.RecordEvent("13_EnterMainCity");
        }

        if (LeftInfoController.Instance() != null)
            LeftInfoController.Instance().ProcessForEnterScene();

        if (!bSameScene)
        {
            // LoadGameUI does nothing after its first call, so only the first load opens the HUD.
            LoadGameUI();
            // On this path packet reception resumes at once. The same-scene path waits one second
            // through SameSceneDelay.
            Network.NetworkLogic.StartReceivePacket();

            UIManager.ShowUI(UIInfo.SceneNotice, null, null);
        }
        else
        {
            if (GameManager.CurActiveScene != null)
            {
                // Teleports within the loaded scene and clears the selection and movement circles
                // left from before the move.
                GameManager.CurActiveScene.LoadSceneTeleport(GameManager.RunningScene);
                GameManager.CurActiveScene.DeactiveSelectCircle();
                GameManager.CurActiveScene.DeactiveMovingCircle();

                // Non-seamless scenes play the plane-entry effect, and seamless scenes show the
                // scene notice instead.
                if (!GameManager.CurActiveScene.IsSeamlessScene())
                {
                    GameManager.CurActiveScene.PlayEnterPlaneSceneEffect();
                }
                else
                {
                    UIManager.ShowUI(UIInfo.SceneNotice, null, null);
                }

                GameManager.SoundManager.PlaySoundEffect(112, 1.0f);

                GameManager.CurActiveScene.PlayPlaneSceneMusic();
            }
            else
            {
                LogModule.ErrorLog("LoadSceneError: CurActiveScene null");
            }

            // Stops auto-search and current movement so the player does not keep following a path
            // from before the move.
            if (null != GameManager.AutoSearch)
            {
                GameManager.AutoSearch.Stop();
            }

            if (null != ObjManager.MainPlayer)
            {
                ObjManager.MainPlayer.StopMove();
            }

            // Acknowledges the entry with isOK = 1. The extra fields are filled only when
            // m_OpenGetInfo is set, and resData ends up as 2.
            CG_ENTER_SCENE_OK_PAK newpak = new CG_ENTER_SCENE_OK_PAK();
            newpak.data.isOK = 1;
            if (Games.GlobeDefine.GlobeVar._GameConfig.m_OpenGetInfo)
            {
                newpak.data.OKCount = PlatformHelper.ReqCount();
                newpak.data.noticetip = PlatformHelper.ReqSource();
                newpak.data.noticecon = PlatformHelper.ReqOption();
                newpak.data.restype = PlatformHelper.ReqContent();
                newpak.data.ressubtype = PlatformHelper.ReqSubType();
                int value = 0;
                value = 2;
                newpak.data.resData = value;
            }

            newpak.SendPacket();

            // Packet reception resumes one second later in SameSceneDelay.
            StartCoroutine(SameSceneDelay());
        }

        //通用公告界面
        UIManager.ShowUI(UIInfo.CentreNotice, null, null);
        UIManager.ShowUI(UIInfo.RollNotice, null, null);

        GuildStuffFightBaseInfo.OnChangeScene();
        ItemPromptController.HandleChangeScene();

        CheckYaoShouTuXi();

        CheckTagPushInfos();

        CheckNewPerAuto();

        CheckMasterQuestionPush();

		if(GameManager.CurActiveScene != null)
		{
			GameManager.CurActiveScene.ShowEnterNotice();
		}

        GC_FINISH_FORREFINE_Handler.CheckIsShowEnterScene();

        UIManager.CloseUI(UIInfo.CopySceneProgress);

        // Unity's Invoke calls by method name after 0.1 s, so renaming CheckAccountAvailable would
        // break this call without a compile error.
        Invoke("CheckAccountAvailable", 0.1f);

        // The flag is cleared before the device class packet is sent, so the packet goes out once
        // per flag reset and only in scenes above 3.
        if (PlayerPreferenceData.FirstEnterSceneMail && GameManager.RunningScene > 3)
        {
            PlayerPreferenceData.FirstEnterSceneMail = false;
            CG_DEVICECLASSFY_PAK pak = new CG_DEVICECLASSFY_PAK();
            pak.data.deviceClassfy = (int)Display.DeviceClassify;
            pak.SendPacket();
        }

        // Entering a type-2 scene with ChangeTab = 1 while in a team switches the left panel to
        // the team tab, unless it is already on tab 1. With no controller, the preference is
        // written directly instead.
        Tab_SceneClass scene = TableManager.GetSceneClassByID(GameManager.RunningScene, 0);

        if( scene != null && scene.Type == 2 && scene.ChangeTab == 1 &&
            PlayerPreferenceData.LeftInfoTab != 1 && GameManager.PlayerDataPool.IsHaveTeam() )
        {
            if (LeftInfoController.Instance() != null)
            {
                LeftInfoController.Instance().ChangeTab("ZuDui");
            }
            else
            {
                PlayerPreferenceData.LeftInfoTab = 1;
            }
        }

        if(GameManager.SoundManager != null)
        {
            // Leaves chat voice on every scene entry.
            GameManager.SoundManager.LeaveChatVoice();
        }

        // Only on the first entry, this bumps the stored check counter and copies it into
        // InteractData. The counter wraps: 100000 becomes 100001, which is over the limit, so it
        // resets to 0.
        if (InteractData.m_bFirstEnterScene)
        {
            int count = PlayerPreferenceData.InteractCheck + 1;
            if (count > 100000)
            {
                count = 0;
            }
            PlayerPreferenceData.InteractCheck = count;
            InteractData.m_initCount = count;
            InteractData.m_bFirstEnterScene = false;
        }

        if (delChangeScene != null)
        {
            // Listeners are told about the entry last, after all the per-scene setup above.
            delChangeScene(true);
        }
    }

    void CheckAccountAvailable()
    {
        // Logs the account out if LoginData reports it unavailable, a check made 0.1 s after
        // entry.
        if (!LoginData.IsAccountAvailabel())
        {
            GameManager.OnAccountLogout();
        }
    }

    /// <summary>
    /// Waits one second before resuming packet reception after a same-scene move.
    /// </summary>
    IEnumerator SameSceneDelay()
    {
        yield return new WaitForSeconds(1.0f);
        Network.NetworkLogic.StartReceivePacket();
    }

    // 清楚军团战本服缓存实例
    void ClearBWInstance()
    {
        // Drops the block scene manager reference, and does nothing when it is already null.
        if (GameManager.BlockSceneManager != null)
        {
            GameManager.BlockSceneManager = null;
        }
    }

    /// <summary>
    /// A coroutine, so the caller must run it with StartCoroutine. bSameSceneResource skips the
    /// effect-camera teardown, the exit animation and the loading window. bSameSceneClass is
    /// negated before it reaches ClearActiveSceneData.
    /// </summary>
    public IEnumerator OnLeaveScene(bool bSameSceneResource, bool bSameSceneClass)
    {
        CullShort.EnlargeSkyBox(true);
        //离开场景之前清除
        if (!bSameSceneResource && GameManager.BlockSceneManager != null)
        {
            {
                GameManager.BlockSceneManager = null;
            }
        }

        if (!bSameSceneResource && EffectCameraLogic.Instance() != null)
        {
            // The effect camera object is destroyed only when the next scene uses different
            // resources.
            DestroyObject(EffectCameraLogic.Instance().gameObject);
        }

        // target清空
        if (TargetFrameController.Instance() != null)
            TargetFrameController.Instance().CancelTarget();
        // Clears the selected target and interaction state so nothing from the old scene stays
        // selected.
        if (ObjManager.MainPlayer != null)
        {
            ObjManager.MainPlayer.SelectTarget = null;
            ObjManager.MainPlayer.ResetInteractState();

            UIManager.CloseUI(UIInfo.Interact);
        }

        // 释放头顶3d动画
        if (PlayerFrameController.Instance() != null)
            PlayerFrameController.Instance().DestroyPlayerHead();

        // 强制关闭所有UI
        if (UIManager.Instance() != null)
        {
            // Closes pop-up, message, dialog, tip and story UI, then turns the UI root off.
            // OnEnterScene turns it back on.
            UIManager.Instance().CloseAllPopUI(true);
            UIManager.CloseUI(UIInfo.ChallengeReward);
            UIManager.Instance().CloseAllMessageUI();
            if (DialogController.Instance())
                UIManager.CloseUI(UIInfo.Dialog);
            UIManager.Instance().CloseAllTipUI();
            UIManager.Instance().CloseAllStoryUI();

            UIManager.Instance().SetRootActive(false);

            if (UIControllerBase<LiveShowDuelHostLogic>.Instance() != null)
            {
                UIManager.CloseUI(UIInfo.LiveShowPKHostFrame);
            }
        }


        if (!bSameSceneResource)
        {
            // The exit animation needs the loading-effect style and a camera controller on the
            // main player.
            if (GameManager.IsUseLoadingEffect && ObjManager.MainPlayer != null && ObjManager.MainPlayer.CameraController != null)
            {
                Games.LogicObj.Obj_MainPlayer mainplayer = ObjManager.MainPlayer;
                float cameradelaytime = 0.0f;
                int mountid = -1;
                bool hasmount = true;
                // A living, untransformed player uses its current mount. With no mount and a
                // talisman equipped, the talisman's mount is used and hasmount is set to false so
                // the player is mounted below.
                if (null != mainplayer && !mainplayer.IsDie() && !mainplayer.IsInTransformation())
                {
                    mountid = mainplayer.MountID;
                    if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.IsEquipedTalisman())
                    {
                        if (mountid < 0)
                        {
                            mountid = GameManager.PlayerDataPool.GetEquipTalisman_MountId();
                            hasmount = false;
                        }
                    }
                }

                if (mountid >= 0 && !hasmount)
                {
                    mainplayer.RideMount(mountid);

                    // spine动画“rideup10”的1.33s出现了一个跳跃效果。为避免这种跳跃行为，ride mount 1.33s后再让ie挂mount
                    yield return new WaitForSeconds(1.33f);
                }

                // With any mount, the change-scene animation flag is set while the camera
                // animation plays. cameradelaytime stays 0.
                if (mountid >= 0)
                {
                    mainplayer.OpenChangeSceneAnim = true;
                    cameradelaytime = 0.0f;
                }

                // PlayEndSceneAnimation returns the animation length, and the two waits add up to
                // that length. For example, a length of 2.0 waits 0.7 s and then 1.3 s.
                float time = ObjManager.MainPlayer.CameraController.PlayEndSceneAnimation(cameradelaytime);
                // 飞入dismount动画的播放时长为0.7s
                yield return new WaitForSeconds(cameradelaytime + 0.7f);
                yield return new WaitForSeconds(time - cameradelaytime - 0.7f);
                mainplayer.OpenChangeSceneAnim = false;
            }

            // bRightNow = false shows the loading backdrop with a fade-in instead of at full
            // opacity.
            ShowLoadingWindow(true, false);
        }

        if (null != GameManager.CurActiveScene)
        {
            // Passes true when the scene class changes, so ClearActiveSceneData knows whether the
            // class is being left.
            GameManager.CurActiveScene.ClearActiveSceneData(!bSameSceneClass);
        }
        if (GameManager.PlayerDataPool.GuildInfo != null && GameManager.PlayerDataPool.GuildInfo.m_GuildNewAttrAddition != null)
        {
            GameManager.PlayerDataPool.GuildInfo.m_GuildNewAttrAddition.Clear();
        }

        //帮派钓鱼活动会场倒计时界面
        UIManager.CloseUI(UIInfo.FishingStart);

        //离开场景 关闭采集界面 停止采集
        if (null != ObjManager.MainPlayer)
        {
            // Breaks off any gathering in progress before the scene changes.
            ObjManager.MainPlayer.BreakCollect();
        }

        #region 聊天界面部件优化
        // The reverse of the rule in OnEnterScene: leaving a type-2 scene with ChangeTab = 1 sets
        // the left panel back to the task tab.
        Tab_SceneClass pSceneClass = TableManager.GetSceneClassByID(GameManager.LastSceneId, 0);
        
        if(pSceneClass != null && pSceneClass.Type == 2 && pSceneClass.ChangeTab == 1 &&
            PlayerPreferenceData.LeftInfoTab != 0 )
        {
            if (LeftInfoController.Instance() != null)
            {
                LeftInfoController.Instance().ChangeTab("RenWu");
            }
            else
            {
                PlayerPreferenceData.LeftInfoTab = 0;
            }

        }
        #endregion

		if(UnityEngine.Camera.main != null && !bSameSceneResource)
			{
			// Transparency effects on the main camera stop only when scene resources change.
			TransparentController transparent = UnityEngine.Camera.main.GetComponent<TransparentController>();
			if(transparent != null)
			{
				transparent.StopAllEff();
			}
		}

        BigWorldPvPViewLogic.ShowUIForBWPVPAudience();

        if (delChangeScene != null)
        {
            // The leave notice fires at the very end, after any animation waits above.
            delChangeScene(false);
        }
    }

    /// <summary>
    /// bShow picks showing or hiding, and bRightNow skips the fade. Which window set is used
    /// depends on GameManager.IsUseLoadingEffect.
    /// </summary>
    public void ShowLoadingWindow(bool bShow, bool bRightNow)
    {
        if(GameManager.IsUseLoadingEffect)
        {
            if (bShow)
            {
                // An immediate show starts opaque. Otherwise the backdrop starts at alpha 0 and
                // Update fades it in over m_fadeinMax seconds.
                m_fadeinTimer = bRightNow ? 0.0f : m_fadeinMax;
                sceneLoadingBack.alpha = bRightNow ? 1.0f : 0.0f;
                sceneLoadingBack.gameObject.SetActive(true);
            }
            else
            {
                // An immediate hide turns the backdrop off now. Otherwise it stays active at alpha
                // 1 while Update counts down the fade-out timer.
                m_fadeoutTimer = bRightNow ? 0.0f : m_fadeinMax;
                sceneLoadingBack.alpha = 1.0f;
                sceneLoadingBack.gameObject.SetActive(!bRightNow);
            }

            cloudLoadingWindow.SetActive(bShow);
            sceneLoadingWindow.SetActive(bShow);
            normalLoadingWindow.SetActive(false);
        }
        else
        {
            cloudLoadingWindow.SetActive(false);
            sceneLoadingWindow.SetActive(false);
            normalLoadingWindow.SetActive(bShow);

            if (bShow)
            {
                // The slider restarts from its initial state each time the normal loading window
                // opens.
                normalLoadingSlider.Reset();
            }
        }

        // Hiding resets both progress values to 0. If the CG background is up, it also starts the
        // countdown that Update uses to hide it and play the cutscene.
        if (!bShow)
        {
            m_curProcess = 0;
            m_nextProcess = 0;
            if(CGBackGroundWindow.activeSelf)
            {
                m_cgbackFadeTimer = m_cgFadeMax;
            }
        }
        else
        {
            // While the CG background is active, its own tip label is shown instead of a random
            // loading tip.
            if ( CGBackGroundWindow.activeSelf)
            {
                if (null != labelCGTip)
                    labelCGTip.gameObject.SetActive(true);
            }
            else
            {
                SetLoadingTip();
            }
        }

        if (delLoadingEffect != null)
        {
            // Listeners get true when the loading screen is hidden and false when it is shown.
            delLoadingEffect(!bShow);
        }
    }

    void SetLoadingTip()
    {
        int nCount = TableManager.GetLoadingTips().Count;
        // Unity's integer Random.Range excludes its upper bound, so ids run from 1 to nCount - 1.
        // For example, 5 tips give ids 1 to 4.
        int index = Random.Range(1, nCount);
        Tab_LoadingTips pLoadingsTips = TableManager.GetLoadingTipsByID(index, 0);



        // If the tip lookup finds nothing, both labels fall back to the text "Loading".
        if (pLoadingsTips == null)
        {
            labelCloudLoadingTip.text = "Loading";
            labelNormalLoadingTip.text = "Loading";
        }
        else
        {
            labelCloudLoadingTip.text = pLoadingsTips.Tip;
            labelNormalLoadingTip.text = pLoadingsTips.Tip;
        }
        
    }

    public void ShowCGBackGroundWindow(bool bShow)
    {
        // Without a main player the name stays empty when the dictionary string is formatted.
        string name = string.Empty;
        if (ObjManager.MainPlayer != null)
        {
            name = ObjManager.MainPlayer.RoleName;
        }

        if(null != labelCGTip)
        {
            labelCGTip.gameObject.SetActive(false);
            // The label is hidden here and its text prepared. ShowLoadingWindow turns it on when
            // the loading screen shows while this window is active.
            labelCGTip.text = StrDictionary.GetClientDictionaryString("#{4333}", name);
        }
        CGBackGroundWindow.SetActive(bShow);
    }
    public void OnDestroyScene()
    {
        // Clears the instance, then destroys this object and uiRoot. Both were marked
        // DontDestroyOnLoad, so scene loads alone would not remove them.
        ClearBWInstance();

        m_instance = null;

        Destroy(this.gameObject);
        Destroy(uiRoot);

        if (null != m_fakeObjRoot)
            Destroy(m_fakeObjRoot);
    }

    void OnDestroy()
    {
        // Clears the singleton if Unity destroys this object by another route.
        m_instance = null;
    }

    public void LoadGameUI()
    {
        if (m_bInitUI)
            return;

        m_bInitUI = true;

        UIManager.ShowUI(UIInfo.FunctionButton, null, null);
        UIManager.ShowUI(UIInfo.PlayerFrame, null, null);
        UIManager.ShowUI(UIInfo.LeftInfo, null, null);      //小地图
        UIManager.ShowUI(UIInfo.JoyStick, null, null);
        UIManager.ShowUI(UIInfo.TargetFrame, null, null);
        UIManager.ShowUI(UIInfo.ChatFrame, null, null);
        UIManager.ShowUI(UIInfo.ExpBar, null, null);
        UIManager.ShowUI(UIInfo.SkillBar, null, null);

        UIManager.ShowUI(UIInfo.DebuffSign, null, null);
        UIManager.ShowUI(UIInfo.HitSign, null, null);

        UIManager.ShowUI(UIInfo.AutoCombatFlag, null, null);

        //公告相关
        UIManager.ShowUI(UIInfo.CentreNotice, null, null);
        UIManager.ShowUI(UIInfo.RollNotice, null, null);

        // Damage boards are preloaded before the float root UI that shows them is opened.
        DamageBoardManager.PreloadDamageBoard();
        UIManager.ShowUI(UIInfo.FloatRoot, null, null);


        // Handles any pending 3D Touch shortcut one second after the HUD opens.
        StartCoroutine(My3dTouchInfo());
    }

    /// <summary>
    /// On entering the special scene, this records whether auto-combat was already on; if it was
    /// off, it turns it on. On leaving, auto-combat is turned off only if that recorded value says
    /// the game switched it on.
    /// </summary>
    private void CheckYaoShouTuXi()
    {
        if( GameManager.CurActiveScene == null )
        {
            return;
        }

        if( GameManager.CurActiveScene.IsYaoShouTuXi() )
        {
            GameManager.PlayerDataPool.AutoCombatEnterYaoShou = GameManager.PlayerDataPool.IsOpenAutoCombat;
            if (GameManager.PlayerDataPool.AutoCombatEnterYaoShou)
            {
                return;
            }
            GameManager.PlayerDataPool.IsOpenAutoCombat = true;
            if(FunctionButtonController.Instance() != null)
            {
                FunctionButtonController.Instance().UpdateAutoFightBtnState();
            }

            if (AutoCombatFlagController.Instance() != null)
            {
                AutoCombatFlagController.Instance().Show();
            }
        }
        else if( GameManager.IsLastSceneYaoShouTuXi() )
        {
            if (GameManager.PlayerDataPool.AutoCombatEnterYaoShou)
            {
                return;
            }

            GameManager.PlayerDataPool.IsOpenAutoCombat = false;
            if (FunctionButtonController.Instance() != null)
            {
                FunctionButtonController.Instance().UpdateAutoFightBtnState();
            }

            if (AutoCombatFlagController.Instance() != null)
            {
                AutoCombatFlagController.Instance().Close();
            }
        }
    }

    /// <summary>
    /// In the configured new-player copy scene with option type 1, auto-combat is switched on if it
    /// is off. Outside that scene, the status saved before entry is restored unless
    /// IsBreakAutoInCopyScene is set.
    /// </summary>
    private void CheckNewPerAuto()
    {
        //开服6天内，打开自动战斗开关，自动开启刷级
        //战斗中：如果意外掉线，再连接回来，游戏内关闭自动刷级
        
        if (GameManager.CurActiveScene != null && GameManager.CurActiveScene.IsCopySceneNewp())
        {
            //开服6天内，进入配置对应副本地图时自动开启
            if (AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers == 1 && !GameManager.PlayerDataPool.IsOpenAutoCombat)
            {
                GameManager.PlayerDataPool.IsOpenAutoCombat = true;
                AutoPlayerData.IsBreakAutoInCopyScene = false;

                if (FunctionButtonController.Instance() != null)
                {
                    FunctionButtonController.Instance().UpdateAutoFightBtnState();
                }
                
                if (AutoCombatFlagController.Instance() != null)
                {
                    AutoCombatFlagController.Instance().Show();
                }
            }
        }
        else
        {
            if (AutoPlayerData.PlayerAutoData.m_OptionTypeNewPers == 1 && !AutoPlayerData.IsBreakAutoInCopyScene)
            {
                GameManager.PlayerDataPool.IsOpenAutoCombat = AutoPlayerData.OldAutoStatusBeforInCopyScene;
                
                if (FunctionButtonController.Instance() != null)
                {
                    FunctionButtonController.Instance().UpdateAutoFightBtnState();
                }

                // The combat flag UI follows the restored state, shown when on and closed when
                // off.
                if (GameManager.PlayerDataPool.IsOpenAutoCombat)
                {
                    if (AutoCombatFlagController.Instance() != null)
                    {
                        AutoCombatFlagController.Instance().Show();
                    }
                }
                else
                {
                    if (AutoCombatFlagController.Instance() != null)
                    {
                        AutoCombatFlagController.Instance().Close();
                    }
                }
            }
        }
    }

    private void CheckTagPushInfos()
    {
        if (TagPushInfosContainer.CheckIsNewTagsToPush())
        {
            // The push reason travels as the UI parameter and comes back as info in
            // OnPushTagsLoaded.
            UIManager.ShowUI(UIInfo.PushFriendToAddRoot, OnPushTagsLoaded, TagPushInfosContainer.GetCurPushReason());
        }
    }

    void CheckMasterQuestionPush()
    {
        if (AutoPlayerData.IsNeedPushMasterQuestion)
        {
            // Shows an OK/Cancel prompt from dictionary text 6338. Either answer clears the
            // pending flag.
            MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(6338), string.Empty, AnswerQuestion, CancleAnswerQuestion);
        }
    }
    void AnswerQuestion()
    {
        UIManager.ShowUI(UIInfo.MasterRoot, ShowMasterAnswer, null);
        AutoPlayerData.IsNeedPushMasterQuestion = false;
        // Sets the tab to open in the master UI to FindMaster.
        MasterRootLogic.SavedTabName = "FindMaster";
    }

    void CancleAnswerQuestion()
    {
        AutoPlayerData.IsNeedPushMasterQuestion = false;
    }

    /// <summary>
    /// Called after the master UI loads. Nothing happens if loading failed or the master-and-pupil
    /// feature is disabled in config.
    /// </summary>
    public void ShowMasterAnswer(bool bSuccess, object param)
    {
        if (!bSuccess)
            return;

        if (!Games.GlobeDefine.GlobeVar._GameConfig.m_IsOpenMasterAndPupilLb)
            return;
        if (FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns() != null)
        {
            FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns().OnClickEditAnswer();
        }
    }


    void OnPushTagsLoaded(bool bSuccess, object info)
    {
        if (bSuccess)
        {
            // Unboxes the reason that CheckTagPushInfos passed as the UI parameter.
            int nCurReason = (int)info;
            if (TagPushFriendController.Instance() != null)
            {
                TagPushFriendController.Instance().InitPushInfo(nCurReason);
            }
        }
    }



    /// <summary>
    /// On resume, the 3D Touch parameter is copied into GameManager and cleared on the platform
    /// side so it is not handled twice. Brightness is then reread. On pause, notifications are
    /// cleared and re-sent to the client and server.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (paused == false)
        {
            GameManager.My3dTouchEnvent = PlatformHelper.Get3DTouchParam();
            PlatformHelper.Set3DTouchParam(string.Empty);

            PushNotification.CleanNotification();
            StartCoroutine(My3dTouchInfo());
            
            Display.m_fBrightness = PlatformHelper.GetBrightness();
            Display.LeavePowerSafeMode();
        }
        else
        {
            PushNotification.CleanNotification();
            PushNotification.NotificationMessage2Clinet();
            PushNotification.NotificationMessage2Server();
            Display.LeavePowerSafeMode();
        }
    }

    void OnApplicationQuit()
    {
        Display.LeavePowerSafeMode();
    }

    /// <summary>
    /// Waits one second, then opens the UI matching the stored 3D Touch key: activity, friendchat
    /// or shop. Any other key does nothing.
    /// </summary>
    IEnumerator My3dTouchInfo()
    {
        yield return new WaitForSeconds(1);
        if (!string.IsNullOrEmpty(GameManager.My3dTouchEnvent))
        {
            // 开服活动
            if (GameManager.My3dTouchEnvent.Equals("activity"))
            {
                UIManager.ShowUI(UIInfo.CopySceneRoot, null, null);
            }
                // 好友聊天
            else if (GameManager.My3dTouchEnvent.Equals("friendchat"))
            {
                UIManager.ShowUI(UIInfo.SocialRoot, null, null);
            }
            else if(GameManager.My3dTouchEnvent.Equals("shop"))
            {
                ShoppingMallController.OpenShoppingMall(1, ShoppingMallController.FromType.NONE);
            }
        }
    }

    /// <summary>
    /// Loads the root prefab under this transform on first call and returns the same object
    /// afterwards.
    /// </summary>
    public GameObject CreateFakeObjRoot()
    {
        if (null == m_fakeObjRoot)
        {
            m_fakeObjRoot = AssetManager.LoadObjAndBindToParent("Prefab/Pool/FakeObjRoot", transform, "FakeObjRoot");
        }
        return m_fakeObjRoot;
    }

    /// <summary>
    /// Adds a listener to the chain that ShowLoadingWindow calls with the inverse of bShow.
    /// </summary>
    public void AddChangeSceneDeffectListener(DelChangeSceneNotify fun)
    {
        if (delLoadingEffect == null)
        {
            delLoadingEffect = fun;
        }
        else
        {
            delLoadingEffect += fun;
        }
    }

    /// <summary>
    /// Removes a listener. Nothing happens when no listener has been added.
    /// </summary>
    public void RemoveChangeSceneDeffectListener(DelChangeSceneNotify fun)
    {
        if (delLoadingEffect != null)
        {
            delLoadingEffect -= fun;
        }
    }
}
