/*
 * Builds scenes and prefabs in code. Register ties scene indices to builder methods and resource
 * paths to ready objects or factories, and must run before the first scene loads. Scene builders
 * mostly create their root inactive, attach children through Node, Add, Button and Grid, assign
 * the controller's fields and click handlers, then activate the root, so controllers start with
 * their references already set. Placeholder windows are factories instead. On first load Prefab
 * makes an inactive root with the controller, and Fill uses reflection to give each empty widget
 * field a child. Part entries set array lengths or extra components, and FillDepth limits how deep
 * nested controllers are filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Games.GlobeDefine;
using Games.Scene;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// What the launch, login and game scenes hold, and the prefabs the game loads, built the way the
/// Unity editor would have saved them: objects, components, and the widgets' references and click
/// targets. Each scene builds inactive and wakes once wired, as a loaded scene does.
/// </summary>
public static class Scenes
{
    // The scene the stand-in server's first scene class (3) stands on.
    public const int CityScene = 3;

    /// <summary>
    /// Only registers builders and prefabs; nothing is built here except the message box and the
    /// two asset objects, which exist before any scene loads.
    /// </summary>
    public static void Register()
    {
        // Scene indices come from SCENE_DEFINE, so SceneManager.LoadScene with those values runs
        // the matching builder.
        SceneManager.Register((int)SCENE_DEFINE.SCENE_LAUNCH, "Launch", BuildLaunch);
        SceneManager.Register((int)SCENE_DEFINE.SCENE_LOGIN, "Login", BuildLogin);
        SceneManager.Register((int)SCENE_DEFINE.SCENE_LOADINGSCENE, "LoadingScene", BuildLoading);
        // The game scene is registered under the fixed index CityScene rather than a SCENE_DEFINE
        // value.
        SceneManager.Register(CityScene, "City", BuildCity);

        // Registered as a finished, active object rather than as a factory, so every load of this
        // path gets this one object.
        Resources.Register("Prefab/Logic/AndroidHelper", Asset<AndroidHelper>("AndroidHelper"));
        // The gesture kit's root object; the kit's own manager is outside (stubs/FingerGestures has the recognizers).
        Resources.Register("Prefab/Logic/FingerGestures", new GameObject("FingerGestures"));
        // Built now, at registration, because BuildMessageBox wires named children and handlers by
        // hand instead of going through the reflection fill.
        Resources.Register(UIInfo.MessageBox.path, BuildMessageBox());
        // Registers factories only; no window object exists until its path is first loaded.
        RegisterPrefabs();
    }

    // The launch scene: the launch component, and the object the platform SDK answers to.
    static void BuildLaunch()
    {
        // These two objects are created active and unparented; no root is switched off first, so
        // each component wakes as soon as it is added.
        new GameObject("AndroidCallback").AddComponent<AndroidCallback>();
        new GameObject("GameLaunch").AddComponent<GameLaunch>();
    }

    // A game scene: its scene script with the cameras and markers it holds, and the main camera.
    static void BuildCity()
    {
        // The root stays inactive while fields are assigned, so ActiveSceneLogic does not wake
        // with empty references.
        GameObject root = new GameObject("City");
        root.SetActive(false);
        ActiveSceneLogic scene = root.AddComponent<ActiveSceneLogic>();
        // UICamera is stored as its GameObject and FakeCamera as its Transform, matching the field
        // types on ActiveSceneLogic.
        scene.UICamera = Add<Camera>(root, "UICamera").gameObject;
        scene.FakeCamera = Add<Camera>(root, "FakeCamera").transform;
        scene.FakeObjModelRoot = Node(root, "FakeObjModelRoot").transform;
        // The two circle markers start hidden; the other markers are active children.
        scene.m_SelectCircle = Node(root, "SelectCircle", false);
        scene.m_MovingCircle = Node(root, "MovingCircle", false);
        scene.m_WaterEffect = Node(root, "WaterEffect");
        scene.m_FastBloom = Node(root, "FastBloom");
        Camera main = Add<Camera>(root, "Main Camera");
        // Tagged so Unity's Camera.main lookup, which searches by the MainCamera tag, finds this
        // camera.
        main.tag = "MainCamera";
        main.gameObject.AddComponent<CameraController>();
        // Activation comes last, after every field above is set.
        root.SetActive(true);
    }

    // The prefabs the game loads, one line each naming its controller; where the code needs them,
    // the lengths of its arrays and the children it finds by name. Each is built on its first load.
    static void RegisterPrefabs()
    {
        // Windows whose controller is not in the code are blank.
        Window<AchievementLogic>(UIInfo.Achievement);
        // Each Window line registers a factory under the window's UIInfo path that builds an
        // inactive root with that controller, filled by Fill.
        Window<AddFriendMsgEditLogic>(UIInfo.AddFrdMsgEidtPanel);
        Window<AppScoreWindow>(UIInfo.AppGiveScore);
        Window<AutoCombatFlagController>(UIInfo.AutoCombatFlag);
        Window<BWDragonController>(UIInfo.BWDragonRoot);
        Window<BWPPRewardController>(UIInfo.BWPPReward);
        Window<BWPPController>(UIInfo.BWPPRoot);
        Window<BigWorldPvPCopyMemInfoLogic>(UIInfo.BWPvPCopyMemInfoRoot);
        Window<BigWorldPvPFinalLogic>(UIInfo.BWPvPFinalInfoRoot);
        Window<BigWorldPvPRetLogic>(UIInfo.BWPvPFinalRet);
        Window<BigWorldPvPFinalHelpViewBaseLogic>(UIInfo.BWPvPHelpBaseInfo);
        Window<BigWorldPvPFinalHelpViewLogic>(UIInfo.BWPvPHelpPopInfo);
        // A null controller gives a bare inactive object named after the path's last segment.
        Prefab(UIInfo.BWSceneBossRoot.path, null);
        Window<BeautifulRootController>(UIInfo.BeautifulRoot);
        Window<BigWorldPvPViewLogic>(UIInfo.BigWorldPvPView);
        Window<BlackMarketController>(UIInfo.BlackMarketRoot);
        // Both arrays get two children each, named m_Notice0 and m_Notice1, and m_NoticeLabel0 and
        // m_NoticeLabel1, instead of the default three.
        Window<CentreNoticeController>(UIInfo.CentreNotice, Size("m_Notice", 2), Size("m_NoticeLabel", 2)); // NoticeCount
        Window<ChallengeRewardLogic>(UIInfo.ChallengeReward);
        Window<ChangeNameController>(UIInfo.ChangeName);
        Window<ChangeProfession>(UIInfo.ChangeProfessionRoot);
        Window<ChangeSexController>(UIInfo.ChangeSexRoot);
        Window<ChargeController>(UIInfo.Charge);
        Window<ChatFrameController>(UIInfo.ChatFrame);
        Window<ChatInfoController>(UIInfo.ChatInfo);
        Window<ChatRoomController>(UIInfo.ChatRoom);
        Window<NewCheckPowerController>(UIInfo.CheckPowerRoot);
        Window<RechargeTipController>(UIInfo.ChongZhiTip);
        Window<ChooseOptionTypeController>(UIInfo.ChooseOPtionType);
        Prefab(UIInfo.ChuanGongOrderCommentRoot.path, null);
        Window<ChuanGongRootLogic>(UIInfo.ChuanGongRoot);
        Prefab(UIInfo.CopySceneProgress.path, null);
        Window<CopySceneRootLogic>(UIInfo.CopySceneRoot);
        Prefab(UIInfo.CoupleBPSuccessInfo.path, null);
        Window<CoupleBPStart>(UIInfo.CouplePozhenStart);
        Window<DeathNoticeController>(UIInfo.DeathNoticeRoot);
        Window<DebuffSignController>(UIInfo.DebuffSign);
        Window<DialogController>(UIInfo.Dialog);
        Window<EquipIntensityController>(UIInfo.EquipIntensity);
        Window<EquipTipsController>(UIInfo.EquipTips);
        Window<ExpBarController>(UIInfo.ExpBar);
        Window<FamilyActivityResultLogic>(UIInfo.FamilyActivityResult);
        Window<FamilyController>(UIInfo.FamilyRoot);
        Window<TeamPlatformWindow>(UIInfo.FastTeam);
        Window<FestivalController>(UIInfo.FestivalRoot);
        Window<FishProgress>(UIInfo.FishingProgress);
        Window<FishingStart>(UIInfo.FishingStart);
        Prefab(UIInfo.FloatRoot.path, null);
        Window<ForRefineController>(UIInfo.ForRefine);
        Window<FuLiRootController>(UIInfo.FuLiRoot);
        Window<FunctionButtonController>(UIInfo.FunctionButton);
        Window<GemRapidLevelUp>(UIInfo.GemRapidLevelUp);
        Window<GiveFlowersLogic>(UIInfo.Giveflower);
        Window<GuildZhulongLogic>(UIInfo.GuildDragon);
        Window<GuildListController>(UIInfo.GuildListRoot);
        Window<GuildController>(UIInfo.GuildRoot);
        Window<GuildStuffFightController>(UIInfo.GuildStuffFight);
        Window<GuildStuffFightBaseInfo>(UIInfo.GuildStuffFightBaseInfo);
        Window<GuildWarResultController>(UIInfo.GuildWarResult);
        Window<GuildWarScoreController>(UIInfo.GuildWarScore);
        Prefab(UIInfo.HitSign.path, null);
        Prefab(UIInfo.HongBaoFestivalSendRoot.path, null);
        // Every child made for m_resRobItem, or for m_resRobItem0, m_resRobItem1 and so on if it
        // is an array, also carries a filled HongBaoRobItem.
        Window<HongBaoRobRoot>(UIInfo.HongBaoRobRoot, With("m_resRobItem", typeof(HongBaoRobItem)));
        Window<HongBaoSendRoot>(UIInfo.HongBaoSendRoot);
        Window<HongBaoTips>(UIInfo.HongBaoTips);
        Window<ImpactTipsInfo>(UIInfo.ImpactTips);
        Window<InteractController>(UIInfo.Interact);
        Window<ChatRoomInviteController>(UIInfo.InviteChatRoomMessage);
        Window<ItemPromptController>(UIInfo.ItemPrompt);
        Window<ItemTipsController>(UIInfo.ItemTips);
        Window<JoyStickController>(UIInfo.JoyStick);
        Window<KnapsackController>(UIInfo.Knapsack);
        Window<LeftInfoController>(UIInfo.LeftInfo);
        Window<LiveShowHostLogic>(UIInfo.LiveShowAnchor);
        Window<LiveShowEquipRefineController>(UIInfo.LiveShowEquipRefineRoot);
        Window<LiveShowDuelHostLogic>(UIInfo.LiveShowPKHostFrame);
        Window<LiveShowDuelViewLogic>(UIInfo.LiveShowPKViewerFrame);
        Window<LiveShowLobbyController>(UIInfo.LiveShowRoot);
        Window<LiveShowRoomShareLogic>(UIInfo.LiveShowShareRoot);
        Window<LockScreenLogic>(UIInfo.LockScreenRoot);
        Window<MagicWeaponController>(UIInfo.MagicWeapon);
        Prefab(UIInfo.MarriageHelp.path, null);
        Window<MasterRootLogic>(UIInfo.MasterRoot);
        Window<MenuBarController>(UIInfo.MenuBar);
        Window<MisChooseLogic>(UIInfo.MisChoose);
        Window<MisInfoController>(UIInfo.MisInfoRoot);
        Window<ZZHSLogic>(UIInfo.MisZZHS);
        Window<MoneyTipsController>(UIInfo.MoneyTips);
        // Two With parts naming the same field put both MountPage and DragPageItem on each
        // m_MountPage child; m_MountItem children get MountNewItem.
        Window<BeautifulMountController>(UIInfo.MountRoot, With("m_MountPage", typeof(MountPage)), With("m_MountPage", typeof(DragPageItem)), With("m_MountItem", typeof(MountNewItem)));
        Window<MountTipsController>(UIInfo.MountTips);
        Window<MisNewChapterLogic>(UIInfo.NewChapter);
        Window<OpenBoxKeyController>(UIInfo.OpenBoxKey);
        Prefab(UIInfo.PKOffline.path, null);
        Window<PKOnlineController>(UIInfo.PKOnline);
        Window<PetController>(UIInfo.PetRoot);
        Window<PetSkillTips>(UIInfo.PetSkillTips);
        Window<PetTipsController>(UIInfo.PetTips);
        Prefab(UIInfo.PinTuBLMM.path, null);
        Prefab(UIInfo.PinTuJSXT.path, null);
        Window<PlayerFrameController>(UIInfo.PlayerFrame);
        Prefab(UIInfo.PoXiongZhou.path, null);
        Window<PopMenuController>(UIInfo.PopMenu);
        Window<PowerUpTips_Controller>(UIInfo.PowerUpTips);
        Window<PrayExpController>(UIInfo.PrayExp);
        Window<TagPushFriendController>(UIInfo.PushFriendToAddRoot);
        Window<QianKunDaiController>(UIInfo.QianKunDai);
        Window<ReconnectTipController>(UIInfo.ReconnectTip);
        Window<ForRefineAward>(UIInfo.RefineAward);
        Window<ReliveController>(UIInfo.ReliveRoot);
        Window<RoleViewWindow>(UIInfo.RoleView);
        Window<RollNotice>(UIInfo.RollNotice);
        Prefab(UIInfo.SceneNotice.path, null);
        Window<SecPasswordLogic>(UIInfo.SecPassword);
        Window<ShareRootLogic>(UIInfo.ShareRoot);
        Window<TianDiBaoKuResult>(UIInfo.ShenWuResult);
        Prefab(UIInfo.ShenWuTianJiTaRoot.path, null);
        Window<ShoppingMallController>(UIInfo.ShoppingMall);
        Prefab(UIInfo.ShouShenZhiTan.path, null);
        Window<SkillBarController>(UIInfo.SkillBar);
        Window<SkillProgressController>(UIInfo.SkillProgress);
        Window<SkillProjectionController>(UIInfo.SkillProjection);
        Window<SkillRootLogic>(UIInfo.SkillRoot);
        Window<SkillTipsInfo>(UIInfo.SkillTips);
        Window<SocialRootController>(UIInfo.SocialRoot);
        // With the default length of three, children spiritsIcons0 to spiritsIcons2 each get a
        // filled SpiritsIconItem.
        Window<SpiritsController>(UIInfo.SpiritsRoot, With("spiritsIcons", typeof(SpiritsIconItem)));
        Window<SwordTeamController>(UIInfo.SwordTeamRoot);
        Window<SwordTeamTargetViewLogic>(UIInfo.SwordTeamTargetRoot);
        Prefab(UIInfo.SystemSet.path, null);
        Window<TalismanFVElementsLogic>(UIInfo.TalismanFVElement);
        Window<TargetFrameController>(UIInfo.TargetFrame);
        Window<TeamController>(UIInfo.Team);
        Window<BigWorldPvPAwardLogic>(UIInfo.TeamPKRewards);
        Window<TianDiBaoKuResult>(UIInfo.TianDiResult);
        Prefab(UIInfo.TianDiRoot.path, null);
        Window<TianDiBaoKuSweepResult>(UIInfo.TianDiSweep);
        Window<TianGongController>(UIInfo.TianGongRoot);
        Window<TransforDurationController>(UIInfo.TransforDurationProgress);
        Window<TransportQueueInfo>(UIInfo.TransportQueueMessage);
        Window<VipReceiveLogic>(UIInfo.VIPReceive);
        Window<ValentineMallWindow>(UIInfo.ValentineMallRoot);
        Window<VerifyCodeLogic>(UIInfo.VerifyCode);
        Window<OtherRoleViewController>(UIInfo.ViewOtherPlayerRoot);
        Window<VipLogic>(UIInfo.VipRoot);
        Window<WareHouseWindow>(UIInfo.WareHouse);
        Window<XiaoJiGamePadController>(UIInfo.XiaoJiGamePad);
        Prefab(UIInfo.YaoShouTuXi.path, null);
        // Six m_AttrItem children, from m_AttrItem0 to m_AttrItem5.
        Window<SoulBodyController>(UIInfo.YuanYingRoot, Size("m_AttrItem", 6)); // SoulBody.Attrs
        Window<SoulBodyTipsController>(UIInfo.YuanYingTips);
        Window<SpiritsTipWindow>(UIInfo.ZhenLingTip);
        Window<iOSLiveShowController>(UIInfo.iOSLiveShowRoot);
        Window<HelpTipsController>(UIInfo.HelpTips);
        Window<NumericKeyboardWindow>(UIInfo.NumericKeyboard);
        Window<CountDownWindow>(UIInfo.CountDown);
        Window<MisQALogic>(UIInfo.MisQA);
        Window<NoticWindow>(UIInfo.NoticWindow);
        Window<PickItemProgressController>(UIInfo.PickItemProgress);
        Window<PowerUpLogic>(UIInfo.PowerUp);
        Window<RankWindow>(UIInfo.RankRoot);
        Window<StoryPlayerController>(UIInfo.StoryPlayer);
        Window<TitleTipsController>(UIInfo.TitleTips);
        // Not a window path: the damage label prefab's root carries a UILabel, filled like any
        // controller.
        Prefab("Prefab/Logic/DamageBoard", typeof(UILabel));
        // The player head-info prefab is registered under the path constant Obj_Player exposes, so
        // the path lives in one place.
        Prefab(Games.LogicObj.Obj_Player.HeadInfoPath, typeof(PlayerHeadInfoLogic));
        // An empty inactive root for the fake-object pool.
        Prefab("Prefab/Pool/FakeObjRoot", null);
        Window<LockScreenLogic>(UIInfo.LockScreenRoot);
        Window<GuildZhulongLogic>(UIInfo.GuildDragon);
        Window<SwordTeamController>(UIInfo.SwordTeamRoot);
        Window<SwordTeamTargetViewLogic>(UIInfo.SwordTeamTargetRoot);
        Window<OtherRoleViewController>(UIInfo.ViewOtherPlayerRoot);
    }

    // What a placeholder holds beyond its filled fields: an array field's length, or the component
    // an object field's children carry.
    public struct Part
    {
        /// <summary>
        /// Matched against field names: exactly for lengths, and for components also against names
        /// with a numeric suffix.
        /// </summary>
        public string Field;
        /// <summary>
        /// Zero, the default, means no length was given, and LengthOf then ignores this part.
        /// </summary>
        public int Length;
        /// <summary>
        /// Null, the default, means no extra component; Size parts leave it null.
        /// </summary>
        public Type Component;
    }

    /// <summary>
    /// Sets only a length, so Make never adds a component for this part.
    /// </summary>
    static Part Size(string field, int length)
    {
        return new Part { Field = field, Length = length };
    }

    /// <summary>
    /// Sets only a component; Length stays 0 and LengthOf skips it.
    /// </summary>
    public static Part With(string field, Type component)
    {
        return new Part { Field = field, Component = component };
    }

    // An array or list field the code does not index by a fixed count gets this many.
    const int DefaultLength = 3;
    // How deep controllers inside a window get their own fields filled.
    const int FillDepth = 2;

    // A page or row a window's prefab holds under parent (a tab's page, a list's row), built as the
    // window's placeholder is: inactive, its controller's widget fields filled.
    public static T Page<T>(GameObject parent, string name, params Part[] parts) where T : Component
    {
        // Created inactive under parent, so the page does not wake before Fill sets its fields.
        T page = Node(parent, name, false).AddComponent<T>();
        Fill(page, FillDepth, parts);
        return page;
    }

    /// <summary>
    /// Only the path of the UIPathData is used.
    /// </summary>
    static void Window<T>(UIPathData window, params Part[] parts) where T : Component
    {
        Prefab(window.path, typeof(T), parts);
    }

    // A blank placeholder prefab, as the editor would have saved it: an inactive object with its
    // controller (if any), each public or [SerializeField] widget field holding a child of its type.
    static void Prefab(string path, Type controller, params Part[] parts)
    {
        // Registers a factory, not an object, so the placeholder is built on the first load of
        // path.
        Resources.Register(path, () =>
        {
            // Path.GetFileName takes the text after the last slash, so a window path such as
            // "Prefab/UI/Charge" names the root "Charge".
            GameObject root = new GameObject(Path.GetFileName(path));
            // Left inactive when returned; no wake-up code runs while Fill assigns fields.
            root.SetActive(false);
            if (null != controller)
            {
                // The controller is filled at FillDepth; nested controllers count the depth down
                // from there.
                Fill(root.AddComponent(controller), FillDepth, parts);
            }
            return root;
        });
    }

    static void Fill(Component target, int depth, Part[] parts)
    {
        // Walks from the runtime type up through its base classes and stops at the first type from
        // the engine's own assembly. Fields declared by MonoBehaviour and its engine bases are
        // never touched, while game-code base classes are.
        for (Type type = target.GetType(); type.Assembly != typeof(Component).Assembly; type = type.BaseType)
        {
            // DeclaredOnly visits each field once, at the class that declares it, so inherited
            // fields are not handled twice as the loop climbs.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // Mirrors Unity serialization: private fields need [SerializeField], and
                // [NonSerialized] fields are skipped.
                if ((!field.IsPublic && null == field.GetCustomAttribute<SerializeField>()) || field.IsNotSerialized)
                {
                    continue;
                }
                Type fieldType = field.FieldType;
                object value = field.GetValue(target);
                // Arrays of GameObjects or concrete components; other arrays are left alone.
                if (fieldType.IsArray && IsWidget(fieldType.GetElementType()))
                {
                    Array array = value as Array;
                    // A non-empty array that is already set keeps its length, and only its empty
                    // slots are filled.
                    if (null == array || 0 == array.Length)
                    {
                        // An unset or empty array gets LengthOf's count, which is 3 unless a Size
                        // part names this field.
                        array = Array.CreateInstance(fieldType.GetElementType(), LengthOf(field.Name, parts));
                    }
                    for (int i = 0; i < array.Length; i++)
                    {
                        // Slots that already hold an object are kept, and each new child is named
                        // after the field plus the slot index, such as m_AttrItem4.
                        if (null == array.GetValue(i) as UnityEngine.Object)
                        {
                            array.SetValue(Make(fieldType.GetElementType(), target.gameObject, field.Name + i, depth, parts), i);
                        }
                    }
                    // Written back because the array may be newly created.
                    field.SetValue(target, array);
                }
                else if (fieldType.IsGenericType && fieldType.GetGenericTypeDefinition() == typeof(List<>) && IsWidget(fieldType.GetGenericArguments()[0]))
                {
                    // An existing list is kept; a null one is created with the field's exact
                    // List<T> type.
                    IList list = (value as IList) ?? (IList)Activator.CreateInstance(fieldType);
                    // Tops the list up to LengthOf's count, starting from its current Count, so a
                    // list already that long or longer gets nothing added.
                    for (int i = list.Count, count = LengthOf(field.Name, parts); i < count; i++)
                    {
                        list.Add(Make(fieldType.GetGenericArguments()[0], target.gameObject, field.Name + i, depth, parts));
                    }
                    field.SetValue(target, list);
                }
                else if (IsWidget(fieldType) && null == value as UnityEngine.Object)
                {
                    // Single widget fields are filled only when empty, so anything already
                    // assigned, such as a pointer from Make to an ancestor, stays.
                    field.SetValue(target, Make(fieldType, target.gameObject, field.Name, depth, parts));
                }
            }
        }
    }

    static bool IsWidget(Type type)
    {
        // Abstract component types are excluded because AddComponent cannot create them.
        return type == typeof(GameObject) || (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract);
    }

    static int LengthOf(string field, Part[] parts)
    {
        // The first part naming this field with a positive length wins; With parts, whose length
        // is 0, never match.
        foreach (Part part in parts)
        {
            if (part.Field == field && part.Length > 0)
            {
                return part.Length;
            }
        }
        return DefaultLength;
    }

    // A child for a field named name; a field of the type of a component above it (the window it
    // belongs to) points there instead.
    static object Make(Type type, GameObject parent, string name, int depth, Part[] parts)
    {
        // Searches parent and its ancestors for a component of the field's type. A field typed as
        // the owning window's controller therefore points at that window, not at a new child.
        // Transform is excluded because every object has one, and GameObject fields skip the loop.
        for (Transform up = parent.transform; null != up && typeof(Component).IsAssignableFrom(type) && type != typeof(Transform); up = up.parent)
        {
            if (null != up.GetComponent(type))
            {
                return up.GetComponent(type);
            }
        }
        // Otherwise a new active child of parent named after the field.
        GameObject go = Node(parent, name);
        int index;
        foreach (Part part in parts)
        {
            // A With part matches the exact field name or the name plus a numeric index: for field
            // spiritsIcons, children spiritsIcons0 to spiritsIcons2 match, but a name like
            // spiritsIconsBg does not.
            if (null != part.Component && name.StartsWith(part.Field) && (name == part.Field || int.TryParse(name.Substring(part.Field.Length), out index)))
            {
                // The extra component is filled at the same depth as the parent field, not one
                // level lower.
                Fill(go.AddComponent(part.Component), depth, parts);
            }
        }
        // GameObject and Transform fields get the bare child; no component of the field's own type
        // is added.
        if (type == typeof(GameObject))
        {
            return go;
        }
        if (type == typeof(Transform))
        {
            return go.transform;
        }
        Component component = go.AddComponent(type);
        // Only game-side components are filled. From FillDepth 2, a window's child controllers are
        // filled at depth 1 and their children at depth 0. The components those create are added
        // but not filled.
        if (depth > 0 && type.Assembly != typeof(Component).Assembly)
        {
            Fill(component, depth - 1, parts);
        }
        return component;
    }

    // A prefab: an object that is no part of any scene.
    static GameObject Asset<T>(string name) where T : Component
    {
        // Created active with no parent and stored directly by Register.
        GameObject go = new GameObject(name);
        go.AddComponent<T>();
        return go;
    }

    static GameObject Node(GameObject parent, string name, bool active = true)
    {
        // A null parent leaves the object at the top level, which is how UIRoot objects are made.
        GameObject go = new GameObject(name);
        if (null != parent)
        {
            go.transform.parent = parent.transform;
        }
        // Activity is set after parenting, so a child placed under an inactive parent stays
        // inactive overall whatever this flag is.
        go.SetActive(active);
        return go;
    }

    static T Add<T>(GameObject parent, string name, bool active = true) where T : Component
    {
        return Node(parent, name, active).AddComponent<T>();
    }

    static UIButton Button(GameObject parent, string name, EventDelegate.Callback onClick)
    {
        UIButton button = Add<UIButton>(parent, name);
        // The handler is added to the button's onClick list, so the click calls the given window
        // method.
        EventDelegate.Add(button.onClick, onClick);
        return button;
    }

    static UIGrid Grid(GameObject parent, string name)
    {
        return Add<UIGrid>(parent, name);
    }

    static GameObject BuildMessageBox()
    {
        // The root stays inactive until every box field and button handler below is set.
        GameObject root = new GameObject("MessageBox");
        root.SetActive(false);
        MessageBoxController box = root.AddComponent<MessageBoxController>();
        box.m_BoxObj = Node(root, "Box");
        box.m_WaitObj = Node(root, "Wait");
        box.m_LabelText = Add<UILabel>(box.m_BoxObj, "Text");
        box.m_LabelTitle = Add<UILabel>(box.m_BoxObj, "Title");
        box.m_ButtonOK = Button(box.m_BoxObj, "OK", box.OnClickOK);
        box.m_LabelOK = Add<UILabel>(box.m_ButtonOK.gameObject, "Label");
        box.m_ButtonCancel = Button(box.m_BoxObj, "Cancel", box.OnClickCancel);
        box.m_LabelCancel = Add<UILabel>(box.m_ButtonCancel.gameObject, "Label");
        box.m_ButtonDynamic = Button(box.m_BoxObj, "Dynamic", box.OnClickDynamic);
        box.m_LabelDynamic = Add<UILabel>(box.m_ButtonDynamic.gameObject, "Label");
        // Left active when registered, unlike the placeholder windows from Prefab.
        root.SetActive(true);
        return root;
    }

    static void BuildLoading()
    {
        // The loading logic and the UI root are separate top-level objects.
        GameObject root = new GameObject("GameSceneLogic");
        root.SetActive(false);
        GameSceneLogic logic = root.AddComponent<GameSceneLogic>();
        // Built with a null parent, so UIRoot is a top-level, active object and not under the
        // inactive logic root.
        logic.uiRoot = Node(null, "UIRoot");
        logic.uiRoot.AddComponent<UIManager>();
        // The four loading windows start hidden under UIRoot.
        logic.cloudLoadingWindow = Node(logic.uiRoot, "CloudLoading", false);
        logic.normalLoadingWindow = Node(logic.uiRoot, "NormalLoading", false);
        logic.CGBackGroundWindow = Node(logic.uiRoot, "CGBackGround", false);
        logic.sceneLoadingWindow = Node(logic.uiRoot, "SceneLoading", false);
        logic.sceneLoadingBack = Add<UITexture>(logic.sceneLoadingWindow, "Back");
        logic.panelCGBack = Add<UIPanel>(logic.CGBackGroundWindow, "Panel");
        logic.labelCloud = Add<UILabel>(logic.cloudLoadingWindow, "Label");
        logic.labelCloudLoadingTip = Add<UILabel>(logic.cloudLoadingWindow, "Tip");
        logic.labelCGTip = Add<UILabel>(logic.CGBackGroundWindow, "Tip");
        logic.labelNormalLoadingTip = Add<UILabel>(logic.normalLoadingWindow, "Tip");
        // The normal loading window also holds the progress slider.
        logic.normalLoadingSlider = Add<ClipSlider>(logic.normalLoadingWindow, "Slider");
        root.SetActive(true);
    }

    // The login scene: its UI root, the four login windows, the scene's set pieces and camera.
    static void BuildLogin()
    {
        // The login scene's UI root and its UIManager come first, before the login controller
        // wakes.
        Node(null, "UIRoot").AddComponent<UIManager>();

        GameObject root = new GameObject("LoginController");
        // The four windows and set pieces are built under this inactive root, which is activated
        // at the end.
        root.SetActive(false);
        LoginController login = root.AddComponent<LoginController>();
        login.version = Add<UILabel>(root, "Version");
        // The server choose window is built active; the role choose, role create and appearance
        // windows start hidden.
        login.serverChooseWindow = BuildServerChoose(root);
        login.roleChooseWindow = BuildRoleChoose(root);
        login.roleCreateWindow = BuildRoleCreate(root);
        login.appearanceCreateWindow = BuildAppearanceCreate(root);

        login.objServerBack = Node(root, "ServerBack");
        // The role backdrop and the opening video objects start hidden; the Role child inside
        // RoleBack is active itself.
        login.objRoleBack = Node(root, "RoleBack", false);
        login.objRole = Node(login.objRoleBack, "Role");
        login.objKaiChangeTV = Node(root, "KaiChangTV", false);
        login.objChuchange = Node(login.objKaiChangeTV, "ChuChang", false);
        login.objChuchangnan = Node(login.objChuchange, "Nan", false);
        login.objChuchangnv = Node(login.objChuchange, "Nv", false);
        login.objChuchangnan.AddComponent<RoleCreateWindowTV>();
        login.objChuchangnv.AddComponent<RoleCreateWindowTV>();
        // The scene camera object starts hidden, while the bottom camera under the root is active.
        login.m_SceneCamera = Node(root, "SceneCamera", false);
        login.m_CameraTrans = Add<Camera>(login.m_SceneCamera, "Camera").transform;
        login.m_Bottom = Add<Camera>(root, "BottomCamera");
        // Activation after all fields are set, so LoginController wakes with them assigned.
        root.SetActive(true);
    }

    static ServerChooseWindow BuildServerChoose(GameObject parent)
    {
        // Built active under the login root, which is still inactive, so the window does not wake
        // yet.
        ServerChooseWindow window = Add<ServerChooseWindow>(parent, "ServerChooseWindow");
        GameObject go = window.gameObject;

        // The three row templates are separate unparented objects, each with its labels and
        // sprites as children.
        GameObject groupItem = new GameObject("ServerGroupItem");
        ServerGroupItem group = groupItem.AddComponent<ServerGroupItem>();
        group.labelName = Add<UILabel>(groupItem, "Name");
        group.sprNormal = Node(groupItem, "Normal");
        group.sprHighlight = Node(groupItem, "Highlight");
        window.resObjLeftItem = groupItem;

        GameObject listItem = new GameObject("ServerListItem");
        ServerListItem server = listItem.AddComponent<ServerListItem>();
        server.labelID = Add<UILabel>(listItem, "ID");
        server.labelName = Add<UILabel>(listItem, "Name");
        server.sprState = Add<UISprite>(listItem, "State");
        server.labelTextState = Add<UILabel>(listItem, "TextState");
        window.resObjRightitem = listItem;

        GameObject autoItem = new GameObject("ServerListAutoLoginItem");
        ServerListAutoLoginItem auto = autoItem.AddComponent<ServerListAutoLoginItem>();
        auto.labelID = Add<UILabel>(autoItem, "ID");
        auto.labelName = Add<UILabel>(autoItem, "Name");
        auto.sprState = Add<UISprite>(autoItem, "State");
        auto.labelRoleLevel = Add<UILabel>(autoItem, "RoleLevel");
        auto.labelRoleName = Add<UILabel>(autoItem, "RoleName");
        auto.sprRoleHead = Add<UISprite>(autoItem, "RoleHead");
        window.resObjAutoLoginItem = autoItem;

        // The same templates are also registered as prefabs, so a load by path returns the very
        // objects the window's resObj fields hold.
        Resources.Register("Prefab/UI/ServerGroupItem", groupItem);
        Resources.Register("Prefab/UI/ServerListItem", listItem);
        Resources.Register("Prefab/UI/ServerListAutoLoginItem", autoItem);

        // The first window holds the selected server, the enter button, the existing-role grid and
        // a grid of function buttons.
        window.firstWindow = Node(go, "FirstWindow");
        window.labelSelServerID = Add<UILabel>(window.firstWindow, "SelServerID");
        window.labelSelServerName = Add<UILabel>(window.firstWindow, "SelServerName");
        window.btnEnterGame = Button(window.firstWindow, "EnterGame", window.OnClickEnterGame);
        Button(window.firstWindow, "ChooseServer", window.OnClickChooseServer);
        window.existRoleListGrid = Grid(window.firstWindow, "ExistRoleList");
        window.gridFuncButton = Grid(window.firstWindow, "FuncButtons");
        window.ChangeAccount = Button(window.gridFuncButton.gameObject, "ChangeAccount", window.OnClickChangeAccount).gameObject;
        // The change-account and QR code buttons are created wired but start hidden.
        window.ChangeAccount.SetActive(false);
        window.ObjQRCode = Button(window.gridFuncButton.gameObject, "QRCode", window.OnClickQRCode).gameObject;
        window.ObjQRCode.SetActive(false);

        // The server list, user record and recommended list panels sit in a hidden choose-list
        // window, each with its own grid.
        window.chooseListWindow = Node(go, "ChooseListWindow", false);
        window.serverGroupGrid = Grid(window.chooseListWindow, "ServerGroups");
        window.serverListRoot = Node(window.chooseListWindow, "ServerList");
        window.serverListGrid = Grid(window.serverListRoot, "Grid");
        window.userRecordRoot = Node(window.chooseListWindow, "UserRecord");
        window.userRecordGrid = Grid(window.userRecordRoot, "Grid");
        window.recomandListRoot = Node(window.chooseListWindow, "RecomandList");
        window.recomandListGrid = Grid(window.recomandListRoot, "Grid");
        Button(window.chooseListWindow, "Close", window.OnClickCloseServerList);

        // The account, queue and activation windows start hidden, each with its input or status
        // label and its buttons.
        window.accountWindow = Node(go, "AccountWindow", false);
        window.inputAccount = Add<UIInput>(window.accountWindow, "Account");
        Button(window.accountWindow, "OK", window.OnClickAccountOK);
        Button(window.accountWindow, "Cancel", window.OnClickAccountCancel);

        window.queueWindow = Node(go, "QueueWindow", false);
        window.labelQueueStatus = Add<UILabel>(window.queueWindow, "Status");
        Button(window.queueWindow, "Cancel", window.OnClickCancelQueue);

        window.objActivationWindow = Node(go, "ActivationWindow", false);
        window.inputActivationCode = Add<UIInput>(window.objActivationWindow, "Code");
        Button(window.objActivationWindow, "OK", window.OnClickActivatoinLogin);
        Button(window.objActivationWindow, "Cancel", window.OnClickCancelAvtivation);
        return window;
    }

    static RoleChooseWindow BuildRoleChoose(GameObject parent)
    {
        RoleChooseWindow window = Add<RoleChooseWindow>(parent, "RoleChooseWindow", false);
        GameObject go = window.gameObject;
        // Exactly three role slots, each with its own UIButton wired to that item's click handler.
        window.roleSelectItems = new RoleSelectItem[3];
        for (int i = 0; i < window.roleSelectItems.Length; i++)
        {
            RoleSelectItem item = Add<RoleSelectItem>(go, "RoleItem" + i);
            item.sprProfession = Add<UISprite>(item.gameObject, "Profession");
            item.labelName = Add<UILabel>(item.gameObject, "Name");
            item.labelLevel = Add<UILabel>(item.gameObject, "Level");
            item.m_ProLabel = Add<UILabel>(item.gameObject, "ProName");
            // The button is added to the item object itself, not to a child.
            EventDelegate.Add(item.gameObject.AddComponent<UIButton>().onClick, item.OnClickItem);
            window.roleSelectItems[i] = item;
        }
        window.avatarItem = Add<LoginAvatarItem>(go, "Avatar");
        Button(go, "EnterGame", window.OnEnterGameClick);
        Button(go, "Back", window.OnClickBack);
        return window;
    }

    static RoleCreateWindow BuildRoleCreate(GameObject parent)
    {
        RoleCreateWindow window = Add<RoleCreateWindow>(parent, "RoleCreateWindow", false);
        GameObject go = window.gameObject;
        // Tab children are named by these strings, in this order.
        window.tabProfession = Tabs(go, "ProfessionTabs", "4", "1", "2", "3", "0");
        window.tabSex = Tabs(go, "SexTabs", "nan", "nv");
        window.avatarItem = Add<LoginAvatarItem>(go, "Avatar");
        // Two of each sprite, built with disabled tweens.
        window.sprProfessionTip = new UISprite[2];
        window.sprProfessionText = new UISprite[2];
        window.sprProfessionIcon = new UISprite[2];
        for (int i = 0; i < 2; i++)
        {
            window.sprProfessionTip[i] = TweenedSprite(go, "Tip" + i);
            window.sprProfessionText[i] = TweenedSprite(go, "Text" + i);
            window.sprProfessionIcon[i] = TweenedSprite(go, "Icon" + i);
        }
        // The fade-in's finish calls back into the window.
        FadeIn(go, window.OnFadePlayOver);
        Button(go, "Next", window.OnClickNext);
        Button(go, "Back", window.OnClickBack);
        return window;
    }

    static AppearanceCreateWindow BuildAppearanceCreate(GameObject parent)
    {
        AppearanceCreateWindow window = Add<AppearanceCreateWindow>(parent, "AppearanceCreateWindow", false);
        GameObject go = window.gameObject;
        // Seven hair tabs, seven face tabs and three model tabs, named "01" upward.
        window.tabHair = Tabs(go, "HairTabs", "01", "02", "03", "04", "05", "06", "07");
        window.tabFace = Tabs(go, "FaceTabs", "01", "02", "03", "04", "05", "06", "07");
        window.tabModel = Tabs(go, "ModelTabs", "01", "02", "03");
        window.inputName = Add<UIInput>(go, "Name");
        window.m_LoginAvatar = Add<LoginAvatarItem>(go, "Avatar");
        window.m_MaleIcon = new[] { Node(go, "MaleIcon") };
        window.m_FemaleIcon = new[] { Node(go, "FemaleIcon") };
        // Five profession objects, Profession0 to Profession4.
        window.m_curProfession = new GameObject[5];
        for (int i = 0; i < window.m_curProfession.Length; i++)
        {
            window.m_curProfession[i] = Node(go, "Profession" + i);
        }
        // The appearance window has its own hidden activation window, separate from the one in the
        // server window.
        window.objActivationWindow = Node(go, "ActivationWindow", false);
        window.inputActivationCode = Add<UIInput>(window.objActivationWindow, "Code");
        Button(window.objActivationWindow, "OK", window.OnClickActivation);
        Button(window.objActivationWindow, "Cancel", window.OnClickCancelAvtivation);
        FadeIn(go, window.OnFadePlayOver);
        Button(go, "RandomName", window.OnClickRandomName);
        Button(go, "CreateRole", window.OnClickCreateRole);
        Button(go, "Back", window.OnClickBack);
        return window;
    }

    static TabController Tabs(GameObject parent, string name, params string[] tabNames)
    {
        TabController tabs = Add<TabController>(parent, name);
        // Each tab is an active child with active Highlight and Normal children.
        foreach (string tabName in tabNames)
        {
            TabButton tab = Add<TabButton>(tabs.gameObject, tabName);
            tab.highlightObj = Node(tab.gameObject, "Highlight");
            tab.normalObj = Node(tab.gameObject, "Normal");
        }
        return tabs;
    }

    static UISprite TweenedSprite(GameObject parent, string name)
    {
        UISprite sprite = Add<UISprite>(parent, name);
        // The tweens are added disabled, so they do not play until enabled.
        sprite.gameObject.AddComponent<TweenPosition>().enabled = false;
        sprite.gameObject.AddComponent<TweenAlpha>().enabled = false;
        return sprite;
    }

    // The window's fade-in, which tells the window when it has played.
    static void FadeIn(GameObject window, EventDelegate.Callback onFinished)
    {
        // A TweenAlpha on a child named FadeIn runs alpha from 0 to 1, and its onFinished list
        // calls onFinished.
        TweenAlpha fade = Add<TweenAlpha>(window, "FadeIn");
        fade.from = 0f;
        fade.to = 1f;
        EventDelegate.Add(fade.onFinished, onFinished);
    }
}
