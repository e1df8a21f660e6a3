/*
 * Runs a costume screen. It collects costume ids from the fashion table for the highlighted part
 * tab or the coloring tab, splits them across swipeable pages of eight, and shows a preview copy
 * of the main player's model that is refit as the user picks costumes, colors and body effects. On
 * enable it subscribes to new-costume notifications, fills the four current-slot items, creates
 * the preview model and selects the hair tab; the tab handler rebuilds the pages and starts eased
 * camera and model moves that Update advances every frame. Pinch and drag input change a camera
 * scale and height, and Update turns scale changes into camera movement. Choices the player owns
 * are sent as packets, and OnDisable unsubscribes, restores the camera, destroys the preview model
 * and clears all move state.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Fashion;
using Games.Table;

//时装界面
public class FashionWindow : MonoBehaviour
{
    //每页固定个数的Item
    public const int ItemCount_PerPage = 8;        
    //模型移动时间         
    private const float MoveDuration = 0.5f;       
    //缩放速度        
    private const float m_pinchSpeed = 100f;
   
    //捏合增量
    private const float m_PinchMin = -10f;
    //捏合增量
    private const float m_PinchMax = 10f;

    //男角色时，摄像机距角色模型附近最小距离
    private const float m_ScaleMin_Male = 1.5f;
    //女角色时，摄像机距角色模型附近最小距离
    private const float m_ScaleMin_Female = 1.6f;
    //摄像机距角色模型附近最大距离
    private const float m_ScaleMax = 2.2f;

    /// <summary>
    /// 引用GameEntity 中组件
    /// </summary>
    public GameObject m_FashionPage;

    public DragPageController m_PageController;
    public UIGrid m_PageGrid;

    public TabController m_FashionTab;
    /// <summary>
    /// 所有页码显示的图片，长度要大于或等于UI中摆放图片的数量
    /// </summary>
    public UIGrid m_PagePicGrid;
    /// <summary>
    /// One indicator sprite per page; when the page count exceeds this list's length, the whole
    /// indicator grid is hidden instead.
    /// </summary>
    public List<UISprite> m_PagePic;

    public UILabel m_FashionTabTitle;

    public GameObject m_ColorTabRed;
    /// <summary>
    /// 摆放时装属性顺序对应表
    /// 0 - face
    /// 1 - hair
    /// 2 - body
    /// 3 - weaopn
    /// </summary>
    public GameObject[] m_FashionPartRed = new GameObject[4];
    /// <summary>
    /// Indexed in the same part order as m_FashionPartRed; for each part exactly one of the Show
    /// and Hide pictures is active, set from GetShowFashion or HandleShowFashion.
    /// </summary>
    public GameObject[] m_ChangeBtnPic_Show = new GameObject[4];
    public GameObject[] m_ChangeBtnPic_Hide = new GameObject[4];

    public GameObject m_ChooseFrame;
    public FashionItem m_ChooseFashionItem;
    public UILabel m_ChooseNameLabel;
    public UILabel m_ChooseDescLabel;
    public UILabel m_ChooseTimeLabel;
    public UIButton m_BuyBtn;
    //存储当前武侠装备信息的Item
    public FashionItem[] m_CurFashionItem;

    /// <summary>
    /// These two corners are passed to SetFakeObjView after the preview model is created.
    /// </summary>
    public Transform m_FakeTopLeft;
    public Transform m_FakeBottomRight;
    /// <summary>
    /// Its target is set to the preview model's transform in CreatePlayerFake.
    /// </summary>
    public SpinWithMouse m_FakeSpin;

    public GameObject m_ColorView;
    /// <summary>
    /// Button i is initialised with color index i - 1, so the first button stands for index -1, the
    /// default color.
    /// </summary>
    public List<FashionColorBtn> m_ColorBtnList;
    public UIGrid m_ColorGrid;
    public GameObject m_EffectView;
    /// <summary>
    /// Entry 0 is initialised empty and entry i gets effect index i - 1 of the chosen color row.
    /// </summary>
    public List<FashionEffectBtn> m_EffectBtnList;
    public UIGrid m_EffectGrid;
    public GameObject m_ColorBtn;
    public FashionColorWindow m_ColorWindow;

    /// <summary>
    /// 当前tab下的时装列表
    /// 时装的ID
    /// 按照角色profession，性别最精确——最模糊—不限性别的顺序排列
    /// 同一角色、性别不限类别内根据颜色按照时装iD顺序排列
    /// </summary>
    private List<int> m_CurTabFashion = new List<int>();

    /// <summary>
    /// 当前界面选择时装信息
    /// </summary>
    private Obj_Fake m_PlayerFake;
    /// <summary>
    /// -1 means nothing is chosen; OnBuyClick shows a notice instead of opening the shop when it is
    /// -1.
    /// </summary>
    private int m_ChooseFashionId = -1;
    /// <summary>
    /// -1 selects the default color; HandleFashionColorBtnClick sets it from the clicked button's
    /// index.
    /// </summary>
    private int m_ChooseColorIndex = -1;
    /// <summary>
    /// Passed straight to ChangeAvatarVisual for the BodyColorEffect slot; reset to -1 whenever the
    /// costume or color changes.
    /// </summary>
    private int m_ChooseColorEffectVisual = -1;
    /// <summary>
    /// False until the first tab change after enabling, so StartAutoMove skips the rotation on that
    /// first call; OnFashionTabChange sets it after calling StartAutoMove, and CleanModelMove
    /// clears it again.
    /// </summary>
    private bool m_bFakeFirstMove = false;

    /// <summary>
    /// 当前页码
    /// </summary>
    private FashionPage m_CurPage;

    /// <summary>
    /// Far is the preview camera's world position captured in OnEnable and Near is that point moved
    /// along the camera's forward axis; OnRecoverPosClick jumps to one of them and OnDisable
    /// restores Far.
    /// </summary>
    private Vector3 m_FakeCameraPos_Near = new Vector3(-99999, -99999, -99999);
    private Vector3 m_FakeCameraPos_Far = new Vector3(-99999, -99999, -99999);

    /// <summary>
    /// Each auto move keeps a running flag, a target, the total change computed when it starts, and
    /// an elapsed timer that UpdateAutoDrag advances.
    /// </summary>
    private bool m_bAutoDrag = false;
    private float m_ToDrag = 0;
    private float m_ChangeDrag = 0;
    private float m_ChangeDragTimer = 0;
    private bool m_bAutoPinch = false;
    private float m_ToCameraScale = 0;
    private float m_ChangeCameraScale = 0;
    private float m_ChangeCameraScaleTimer = 0;
    private bool m_bAutoRotate = false;
    private Vector3 m_ToEuler = Vector3.zero;
    private Vector3 m_ChangeEuler = Vector3.zero;
    private float m_RotateTimer = 0;

    /// <summary>
    /// Logical camera distance; m_OldScale is the value already applied to the camera, and Update
    /// moves the camera whenever the two differ.
    /// </summary>
    private float m_CameraScale = m_ScaleMax;
    private Vector3 m_CameraOffset = Vector3.zero;
    private float m_OldScale = m_ScaleMax;
    /// <summary>
    /// True between pinch start and end so OnDragUpdate ignores vertical drags during a pinch.
    /// </summary>
    private bool m_bPinching = false;

    private static FashionWindow m_Instance = null;
    /// <summary>
    /// Returns the enabled window; m_Instance is set in OnEnable and cleared in OnDisable, so this
    /// is null while the window is hidden.
    /// </summary>
    public static FashionWindow Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        // Delegates are wired once here, before the first OnEnable can trigger a tab change or
        // page move.
        m_PageController.delOnMoveOver = OnPageMoveOver;
        m_FashionTab.delTabChanged = OnFashionTabChange;
    }

	void OnEnable()
    {
        m_Instance = this;
        // Clears any previous selection before the new tab fills the pages.
        CleanChooseInfo();

        // Both handlers are removed again in OnDisable, so each enable adds exactly one
        // subscription of each.
        PlayerData.delegateNewFashionListChange += UpdateNewFashionRed;
        PlayerData.delegateNewFashionListChange += UpdateFashionPartRed;

        UpdateFashionPartRed();
        // Slots and the preview model are built before the tab change so the page build and
        // StartAutoMove find them ready.
        InitCurFashionItem();
        CreatePlayerFake();

        // OnFashionTabChange, wired as delTabChanged in Awake, is what fills the pages and starts
        // the auto moves; StartAutoDrag there reads the preview camera directly.
        m_FashionTab.ChangeTab("Tab01-Hair");

        // Puts a pinch recognizer on this object so pinch gestures arrive at OnPinch.
        Utils.TryAddComponent<PinchRecognizer>(this.gameObject);
        //摄像机最近距离
        if (GameManager.CurActiveScene != null && GameManager.CurActiveScene.FakeCamera != null)
        {
            m_FakeCameraPos_Far = GameManager.CurActiveScene.FakeCamera.position;
            Vector3 vDir = GameManager.CurActiveScene.FakeCamera.forward.normalized;
            // The near point is Far plus forward * 1.5 * (2.2 - min scale): for SexType 0 that is
            // 1.5 * 0.7 = 1.05 units forward, otherwise 1.5 * 0.6 = 0.9.
            m_FakeCameraPos_Near = m_FakeCameraPos_Far + vDir * m_ScaleMin_Male * (m_ScaleMax - GetCameraScaleMin());
        }
    }

    void OnDisable()
    {
        m_Instance = null;
        PlayerData.delegateNewFashionListChange -= UpdateNewFashionRed;
        PlayerData.delegateNewFashionListChange -= UpdateFashionPartRed;

        // Drops the choice so the next enable starts with no costume, color or effect selected.
        if (m_CurTabFashion != null)
            m_CurTabFashion.Clear();
        m_ChooseFashionId = -1;
        m_ChooseColorIndex = -1;
        m_ChooseColorEffectVisual = -1;

        // Snaps the camera and model back first, then the camera is forced to the far point with
        // zero local offset regardless of the tab.
        OnRecoverPosClick();
        if (GameManager.CurActiveScene != null && GameManager.CurActiveScene.FakeCamera != null)
        {
            GameManager.CurActiveScene.FakeCamera.position = m_FakeCameraPos_Far;
            GameManager.CurActiveScene.FakeCamera.localPosition = Vector3.zero;
        }

        if (m_PlayerFake != null)
        {
            // Destroys the preview model by the same name it was created with in CreatePlayerFake.
            ObjManager.DestroyFakeObj("PlayerFashion");
            m_PlayerFake = null;
        }
        // Runs last because it overwrites the near and far points and resets scale, pinch and
        // auto-move state for the next enable.
        CleanModelMove();
    }

    void Update()
    {
        // Scale changes are applied before the auto moves, so a scale set by the auto pinch
        // reaches the camera on the following frame.
        if (m_OldScale != m_CameraScale)
        {
            UpdateCameraScale();
        }

        if (m_bAutoDrag || m_bAutoPinch || m_bAutoRotate)
        {
            UpdateAutoDrag();
        }
    }

    private void UpdateCameraScale()
    {
        if (GameManager.CurActiveScene == null)
        {
            return;
        }

        if (GameManager.CurActiveScene.FakeCamera == null)
        {
            return;
        }

        if (m_OldScale != m_CameraScale)
        {
            Vector3 vDir = GameManager.CurActiveScene.FakeCamera.forward.normalized;
            // The offset is the scale drop times 1.5 along forward: going from 2.2 to 2.0 moves
            // the camera 1.5 * 0.2 = 0.3 units forward, and raising the scale moves it back.
            m_CameraOffset = vDir * m_ScaleMin_Male * (m_OldScale - m_CameraScale);
            // Recording the applied scale stops the camera being moved again until the scale
            // changes.
            m_OldScale = m_CameraScale;
            GameManager.CurActiveScene.FakeCamera.position += m_CameraOffset;
        }
    }

    public void OnDragUpdate(Vector2 delta)
    {
        if (GameManager.CurActiveScene == null)
            return;
        if (GameManager.CurActiveScene.FakeCamera == null)
            return;

        if (m_bPinching)
            return;
        Vector3 localPos = GameManager.CurActiveScene.FakeCamera.localPosition;
        // A drag delta.y of 100 lowers the camera's local height by 0.5, and a negative delta
        // raises it.
        localPos.y += delta.y * -0.005f;
        GameManager.CurActiveScene.FakeCamera.localPosition = localPos;
    }

    private void UpdateAutoDrag()
    {
        if (GameManager.CurActiveScene == null || GameManager.CurActiveScene.FakeCamera == null)
        {
            return;
        }

        // Exact-equality checks end a move early when it already sits at its target; otherwise
        // each move ends on its timer below.
        if (m_CameraScale == m_ToCameraScale)
        {
            m_bAutoPinch = false;
        }

        if (GameManager.CurActiveScene.FakeCamera.transform.localPosition.y == m_ToDrag)
        {
            m_bAutoDrag = false;
        }

        if (m_PlayerFake != null && m_PlayerFake.transform.localEulerAngles == m_ToEuler)
        {
            m_bAutoRotate = false;
        }

        if (m_bAutoPinch)
        {
            m_ChangeCameraScaleTimer += Time.deltaTime;
            // Adds this frame's share of the total change: a change of -0.7 over 0.5 s with a 0.1
            // s frame adds -0.14.
            m_CameraScale += m_ChangeCameraScale * Time.deltaTime / MoveDuration;
            if (m_ChangeCameraScaleTimer >= MoveDuration)
            {
                // Snapping to the target removes the drift that summing frame-time shares leaves
                // behind.
                m_CameraScale = m_ToCameraScale;
                m_bAutoPinch = false;
            }
        }

        if (m_bAutoDrag)
        {
            m_ChangeDragTimer += Time.deltaTime;
            Vector3 localPos = GameManager.CurActiveScene.FakeCamera.localPosition;
            localPos.y += m_ChangeDrag * Time.deltaTime / MoveDuration;
            GameManager.CurActiveScene.FakeCamera.localPosition = localPos;
            if (m_ChangeDragTimer >= MoveDuration)
            {
                Vector3 finallocalPos = GameManager.CurActiveScene.FakeCamera.localPosition;
                // Only the height is forced to the target; x and z keep whatever the camera has.
                finallocalPos.y = m_ToDrag;
                GameManager.CurActiveScene.FakeCamera.localPosition = finallocalPos;
                m_bAutoDrag = false;
            }
        }

        if (m_bAutoRotate && m_PlayerFake != null)
        {
            m_RotateTimer += Time.deltaTime;
            // Rotates by this frame's share of the wrapped change from StartAutoRotate, so the
            // model turns the short way round.
            m_PlayerFake.transform.Rotate(new Vector3(m_ChangeEuler.x * Time.deltaTime / MoveDuration, m_ChangeEuler.y * Time.deltaTime / MoveDuration, m_ChangeEuler.z * Time.deltaTime / MoveDuration));
            if (m_RotateTimer >= MoveDuration)
            {
                m_RotateTimer = 0;
                m_bAutoRotate = false;
                // Sets the exact target pose at the end so rounding in the per-frame rotations
                // does not remain.
                m_PlayerFake.transform.localRotation = Quaternion.Euler(m_ToEuler);
            }
        }
    }

    /// <summary>
    /// 捏合手势 - 推拉镜头
    /// 1.捏合手势开始
    /// 2.捏合手势移动，这里调整摄像机的距离来达到推拉镜头的目的
    /// 3.捏合手势结束
    /// </summary>
    /// <param name="gesture"></param>
    void OnPinch(PinchGesture gesture)
    {
        // Start and end only toggle m_bPinching; Updated is the only phase that changes the scale.
        if (gesture.Phase == ContinuousGesturePhase.Started)
        {
            m_bPinching = true;
        }
        else if (gesture.Phase == ContinuousGesturePhase.Updated)
        {
            //捏合增量
            float deltaMagnitude = gesture.Delta;
            // A delta of 25 is clamped to 10 and lowers m_CameraScale by 0.1; positive deltas
            // lower the scale, which moves the camera forward in UpdateCameraScale.
            if (deltaMagnitude > m_PinchMax)
            {
                deltaMagnitude = m_PinchMax;
            }
            if (deltaMagnitude < m_PinchMin)
            {
                deltaMagnitude = m_PinchMin;
            }
            m_CameraScale -= deltaMagnitude / m_pinchSpeed;

            // Keeps the scale inside [min, 2.2]; with no main player the minimum is 0.
            if (m_CameraScale <= GetCameraScaleMin())
            {
                m_CameraScale = GetCameraScaleMin();
            }

            if (m_CameraScale >= m_ScaleMax)
            {
                m_CameraScale = m_ScaleMax;
            }
        }
        else
        {
            // Ended || Cancelled || Failed
            m_bPinching = false;
        }
    }

    private float GetCameraScaleMin()
    {
        // Both this and GetCameraLocalPosY return 0 without a main player, so the camera targets
        // fall back to scale 0 and height 0.
        if (ObjManager.MainPlayer == null)
        {
            return 0;
        }

        return ObjManager.MainPlayer.SexType == 0 ? m_ScaleMin_Male : m_ScaleMin_Female;
    }

    private float GetCameraLocalPosY()
    {
        if (ObjManager.MainPlayer == null)
        {
            return 0;
        }

        // Local camera height used for face and hair close-ups, chosen by SexType like the minimum
        // scale.
        return ObjManager.MainPlayer.SexType == 0 ? 0.58f : 0.6f;
    }

    public void UpdateFashionPartRed()
    {
        // Indices follow the m_FashionPartRed order (face, hair, body, weapon); the color tab
        // marker is refreshed together with them.
        m_FashionPartRed[0].SetActive(GameManager.PlayerDataPool.FashionInfo.IsHaveNewFashionPart(FashionPart.Face));
        m_FashionPartRed[1].SetActive(GameManager.PlayerDataPool.FashionInfo.IsHaveNewFashionPart(FashionPart.Hair));
        m_FashionPartRed[2].SetActive(GameManager.PlayerDataPool.FashionInfo.IsHaveNewFashionPart(FashionPart.Body));
        m_FashionPartRed[3].SetActive(GameManager.PlayerDataPool.FashionInfo.IsHaveNewFashionPart(FashionPart.Weapon));
        m_ColorTabRed.SetActive(GameManager.PlayerDataPool.FashionInfo.IsHaveNewColorationFashion());
    }

    private void CleanChooseInfo()
    {
        // Empties the detail panel and the costume and color choice; the effect choice is left as
        // is.
        m_ChooseFrame.SetActive(false);
        m_ChooseFashionItem.CleanUp();
        m_ChooseNameLabel.text = string.Empty;
        m_ChooseDescLabel.text = string.Empty;
        m_ChooseTimeLabel.text = string.Empty;
        m_ChooseFashionId = -1;
        m_ChooseColorIndex = -1;
    }

    private void CreatePlayerFake()
    {
        if (GameManager.CurActiveScene == null)
        {
            return;
        }
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // The preview model id depends only on the main player's profession and sex.
        int fakeObjId = Obj_Char.GetPlayerFashionFakeObjId(ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType);
        AvatarLoadInfo info = new AvatarLoadInfo();

        // Each of the four parts uses the worn costume's visual id when there is one; a visual id
        // of -1 falls back to the player's real avatar model for that part.
        int curFashionId = GameManager.PlayerDataPool.FashionInfo.GetCurFashionId((int)FashionPart.Face);
        int curVisualId = GameManager.PlayerDataPool.FashionInfo.GetFashionVisualId(curFashionId);
        if (curVisualId == -1)
        {
            info.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
        }
        else
        {
            info.m_FaceId = Obj_Char.GetModelID(curVisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, string.Empty);
        }

        int curFashionId2 = GameManager.PlayerDataPool.FashionInfo.GetCurFashionId((int)FashionPart.Hair);
        int curVisualId2 = GameManager.PlayerDataPool.FashionInfo.GetFashionVisualId(curFashionId2);
        if (curVisualId2 == -1)
        {
            info.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
        }
        else
        {
            info.m_HairId = Obj_Char.GetModelID(curVisualId2, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, string.Empty);
        }

        int curFashionId3 = GameManager.PlayerDataPool.FashionInfo.GetCurFashionId((int)FashionPart.Body);
        int curVisualId3 = GameManager.PlayerDataPool.FashionInfo.GetFashionVisualId(curFashionId3);
        if (curVisualId3 == -1)
        {
            info.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
        }
        else
        {
            info.m_BodyId = Obj_Char.GetModelID(curVisualId3, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, string.Empty);
        }

        int curFashionId4 = GameManager.PlayerDataPool.FashionInfo.GetCurFashionId((int)FashionPart.Weapon);
        int curVisualId4 = GameManager.PlayerDataPool.FashionInfo.GetFashionVisualId(curFashionId4);
        if (curVisualId4 == -1)
        {
            info.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");
        }
        else
        {
            info.m_WeaponId = Obj_Char.GetModelID(curVisualId4, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, string.Empty);
        }

        // Weapon and body effects are always copied from the real avatar, not from any costume.
        info.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
        info.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
        info.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
        info.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");
        info.m_BodyColorEffect = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("BodyColorEffect");

        // Created under the name "PlayerFashion", which OnDisable uses to destroy it.
        m_PlayerFake = ObjManager.CreateFakeObj(fakeObjId, info, ObjManager.MainPlayer.Profession, "PlayerFashion", null, 16, ObjManager.MainPlayer.SexType, null, true);

        if (m_PlayerFake == null)
        {
            return;
        }

        // The view rectangle and spin target are set only when the model was created.
        GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
        m_FakeSpin.target = m_PlayerFake.transform;
    }

    private void InitCurFashionItem()
    {
        if(GameManager.PlayerDataPool.FashionInfo == null)
        {
            return;
        }

        // Loop index i is used directly as the part value for GetCurFashionId, GetShowFashion and
        // both slot arrays.
        for(int i = 0; i < 4; i++)
        {
            int curFashionId = GameManager.PlayerDataPool.FashionInfo.GetCurFashionId(i);
            // -1 means no costume is worn in that part, so the slot is shown empty.
            if (curFashionId == -1)
            {
                m_CurFashionItem[i].InitEmptyCurFashion();
            }
            else
            {
                m_CurFashionItem[i].Init(curFashionId, FashionItem.ItemType.Current);
            }

            m_ChangeBtnPic_Show[i].SetActive(GameManager.PlayerDataPool.FashionInfo.GetShowFashion(i));
            m_ChangeBtnPic_Hide[i].SetActive(!GameManager.PlayerDataPool.FashionInfo.GetShowFashion(i));
        }
    }
    
    private void OnFashionTabChange(TabButton tab)
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // The coloring tab lists costumes of every part that have a color row; part tabs list
        // costumes of one part.
        if (tab.name == "Tab05-Coloration")
        {
            UpdateColorFilterInfo();
            m_FashionTabTitle.text = StrDictionary.GetClientDictionaryString("#{8410}");
        }
        else
        {
            UpdateFashionPartInfo();
            // Only the four part tab names have a title here; any other name maps to Invalid and
            // leaves the title unchanged.
            FashionPart fashionPart = TranslateFashionPartName2Value(m_FashionTab.GetHighlightTab().name);
            switch (fashionPart)
            {
                case FashionPart.Hair:
                    m_FashionTabTitle.text = StrDictionary.GetClientDictionaryString("#{4553}");
                    break;
                case FashionPart.Face:
                    m_FashionTabTitle.text = StrDictionary.GetClientDictionaryString("#{4554}");
                    break;
                case FashionPart.Body:
                    m_FashionTabTitle.text = StrDictionary.GetClientDictionaryString("#{4555}");
                    break;
                case FashionPart.Weapon:
                    m_FashionTabTitle.text = StrDictionary.GetClientDictionaryString("#{4556}");
                    break;
            }
        }
        // Starts after the list is rebuilt so the camera eases toward the view that suits the new
        // tab.
        StartAutoMove();

        if (!m_bFakeFirstMove)
        {
            m_bFakeFirstMove = true;
        }
    }

    void StartAutoMove()
    {
        FashionPart fashionPart = TranslateFashionPartName2Value(m_FashionTab.GetHighlightTab().name);
        // Face and hair tabs zoom in to the minimum scale and the close-up height; every other
        // tab, the coloring tab included, eases to scale 2.2 and height 0.
        if (fashionPart == FashionPart.Face || fashionPart == FashionPart.Hair)
        {        
            StartAutoPinch(GetCameraScaleMin());
            StartAutoDrag(GetCameraLocalPosY());
        }
        else
        {
            StartAutoPinch(m_ScaleMax);
            StartAutoDrag(0);
        }
        if (m_bFakeFirstMove && null != ObjManager.MainPlayer)
        {
            // Reads the pose for the preview model from the fake object table and eases the model
            // to it.
            int posefakeObjId = Obj_Char.GetPlayerFashionFakeObjId(ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType);
            Tab_FakeObject fake = TableManager.GetFakeObjectByID(posefakeObjId, 0);
            if (null != fake)
            {
                StartAutoRotate(new Vector3(fake.RotX, fake.RotY, fake.RotZ));
            }
        }
    }

    void StartAutoPinch(float toScale)
    {
        m_ToCameraScale = toScale;
        // The change is measured from the current scale, so starting a new pinch mid-move
        // continues smoothly from wherever the scale is.
        m_ChangeCameraScale = m_ToCameraScale - m_CameraScale;
        m_ChangeCameraScaleTimer = 0;
        m_bAutoPinch = true;
    }

    void StartAutoDrag(float toLocalPosY)
    {
        m_ToDrag = toLocalPosY;
        // The change is measured from the camera's current local height.
        m_ChangeDrag = m_ToDrag - GameManager.CurActiveScene.FakeCamera.localPosition.y;
        m_ChangeDragTimer = 0;
        m_bAutoDrag = true;
    }

    void StartAutoRotate(Vector3 toEuler)
    {
        if (m_PlayerFake == null)
        {
            return;
        }

        m_ToEuler = toEuler;
        // Each axis is wrapped into [-180, 180]: from a current y of 350 to a target of 10 the raw
        // change -340 becomes +20, so the model turns 20 degrees instead of 340.
        m_ChangeEuler = m_ToEuler - m_PlayerFake.transform.localEulerAngles;

        if (m_ChangeEuler.x > 180)
        {
            m_ChangeEuler = new Vector3(m_ChangeEuler.x - 360, m_ChangeEuler.y, m_ChangeEuler.z);
        }
        else if (m_ChangeEuler.x < -180)
        {
            m_ChangeEuler = new Vector3(360 + m_ChangeEuler.x , m_ChangeEuler.y, m_ChangeEuler.z);
        }

        if (m_ChangeEuler.y > 180)
        {
            m_ChangeEuler = new Vector3(m_ChangeEuler.x, m_ChangeEuler.y - 360, m_ChangeEuler.z);
        }
        else if (m_ChangeEuler.y < -180)
        {
            m_ChangeEuler = new Vector3(m_ChangeEuler.x, 360 + m_ChangeEuler.y, m_ChangeEuler.z);
        }

        if (m_ChangeEuler.z > 180)
        {
            m_ChangeEuler = new Vector3(m_ChangeEuler.x, m_ChangeEuler.y, m_ChangeEuler.z - 360);
        }
        else if (m_ChangeEuler.z < -180)
        {
            m_ChangeEuler = new Vector3(m_ChangeEuler.x, m_ChangeEuler.y, 360 + m_ChangeEuler.z);
        }

        m_RotateTimer = 0;
        m_bAutoRotate = true;
    }

    void CleanModelMove()
    {
        // Returns every auto-move, scale and pinch field to its starting value so the next enable
        // begins from the far view.
        m_bAutoDrag = false;
        m_ToDrag = 0;
        m_ChangeDrag = 0;
        m_ChangeDragTimer = 0;
        m_bAutoPinch = false;
        m_ToCameraScale = 0;
        m_ChangeCameraScale = 0;
        m_ChangeCameraScaleTimer = 0;
        m_bAutoRotate = false;
        m_ToEuler = Vector3.zero;
        m_ChangeEuler = Vector3.zero;
        m_RotateTimer = 0;

        m_CameraScale = m_ScaleMax;
        m_CameraOffset = Vector3.zero;
        m_OldScale = m_ScaleMax;
        m_bPinching = false;

        m_bFakeFirstMove = false;
        m_FakeCameraPos_Near = new Vector3(-99999, -99999, -99999);
        m_FakeCameraPos_Far = new Vector3(-99999, -99999, -99999);
    }

    private void UpdateColorFilterInfo()
    {
        m_CurTabFashion.Clear();
        foreach (KeyValuePair<int, List<Tab_FashionData>> kv in TableManager.GetFashionData())
        {
            if (kv.Value == null || kv.Value.Count <= 0)
            {
                continue;
            }

            // Only row 0 is checked; the other rows of the same costume share its visibility.
            Tab_FashionData fashionData = kv.Value[0]; //时装可见度一致，只拿第0条
            if (fashionData == null)
            {
                continue;
            }
            if (fashionData.IsShow != 1)
            {
                continue;
            }
            // Without a main player every entry is skipped and the list stays empty.
            if (ObjManager.MainPlayer == null)
            {
                continue;
            }
            if (fashionData.ProfessionReq != -1 && fashionData.ProfessionReq != ObjManager.MainPlayer.Profession)
            {
                continue;
            }
            if (fashionData.SexReq != -1 && fashionData.SexReq != ObjManager.MainPlayer.SexType)
            {
                continue;
            }

            bool bExitColor = false;
            for (int i = 0; i < fashionData.getColorIdCount(); ++i)
            {
                Tab_FashionColor tableFashionColor = TableManager.GetFashionColorByID(fashionData.GetColorIdbyIndex(i), 0);
                if (tableFashionColor != null)
                {
                    bExitColor = true;
                    break;
                }
            }

            if (!bExitColor)
            {
                continue;
            }

            m_CurTabFashion.Add(fashionData.Id);
        }

        // FashionCompare fixes the display order before pages are built from the list.
        m_CurTabFashion.Sort(new FashionCompare());
        InitCurTabFashionItem();
    }

    private void UpdateFashionPartInfo()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }
        // Cleared only after the main player check, so without a player the previous list stays.
        m_CurTabFashion.Clear();

        FashionPart fashionPart = TranslateFashionPartName2Value(m_FashionTab.GetHighlightTab().name);
        foreach (KeyValuePair<int, List<Tab_FashionData>> kv in TableManager.GetFashionData())
        {
            if (kv.Value == null || kv.Value.Count <= 0)
            {
                continue;
            }

            Tab_FashionData FashionData = kv.Value[0];   //时装类型属性一致,拿第0条判断
            if (FashionData == null)
            {
                continue;
            }
            if (FashionData.IsShow != 1)
            {
                continue;
            }
            if (FashionData.FashionPart != (int)fashionPart)
            {
                continue;
            }
            if (FashionData.ProfessionReq != -1 && FashionData.ProfessionReq != ObjManager.MainPlayer.Profession)
            {
                continue;
            }
            if (FashionData.SexReq != -1 && FashionData.SexReq != ObjManager.MainPlayer.SexType)
            {
                continue;
            }

            m_CurTabFashion.Add(FashionData.Id);
        }

        m_CurTabFashion.Sort(new FashionCompare());
        InitCurTabFashionItem();
    }

    private void InitCurTabFashionItem()
    {
        // Old pages, the selection and the current page are cleared before pages are rebuilt from
        // m_CurTabFashion.
        m_PageController.ClearPageItem();
        Utils.CleanGrid(m_PageGrid.gameObject);
        CleanChooseInfo();
        m_CurPage = null;

        // Float division with a ceiling: 16 ids give 2 pages, 17 give 3, and 0 give 0 pages.
        int pageCount = Mathf.CeilToInt(((float)(m_CurTabFashion.Count) / (float)ItemCount_PerPage));

        if (pageCount > m_PagePic.Count)
        {
            m_PagePicGrid.gameObject.SetActive(false);
        }
        else
        {
            m_PagePicGrid.gameObject.SetActive(true);
            for (int i = 0; i < m_PagePic.Count; i++)
            {
                // Every indicator is reset to the normal sprite and only the first pageCount are
                // shown.
                m_PagePic[i].spriteName = "Button08Nor";
                m_PagePic[i].gameObject.SetActive(i < pageCount);
            }
        }
        m_PagePicGrid.Reposition();

        for (int i = 0; i < pageCount; i++)
        {
            // Each page is named by its index so OnPageMoveOver can parse the index back from the
            // name.
            GameObject newGo = AssetManager.InstantiateObjToParent(m_FashionPage, m_PageGrid.transform, i.ToString()) as GameObject;
            // A page missing its object or either component is skipped and never added to the
            // controller.
            if (newGo == null)
            {
                continue;
            }

            FashionPage script = newGo.GetComponent<FashionPage>();
            if (script == null)
            {
                continue;
            }

            DragPageItem dragItem = newGo.GetComponent<DragPageItem>();
            if (dragItem == null)
            {
                continue;
            }

            // The first page built becomes the current one, since a rebuilt list starts on page 0.
            if (m_CurPage == null)
            {
                m_CurPage = script;
            }

            script.Init(m_CurTabFashion, i);
            m_PageController.AddPageItem(newGo.transform);
        }
        m_PageGrid.Reposition();

        //初始时把第一个页码设置高亮
        if (pageCount > 0)
        {
            // Highlights page 0 even when the indicator grid is hidden, so m_PagePic needs at
            // least one sprite whenever a page exists.
            m_PagePic[0].spriteName = "Button08Pus";
        }

        // The color and effect panels belong to a chosen costume, which the rebuild has just
        // cleared.
        m_ColorView.SetActive(false);
        m_EffectView.SetActive(false);
    }

    void OnPageMoveOver(GameObject newPage)
    {
        //页码加色
        int curPageId = 0;
        // Page names are their indices; a name that is not a number leaves the selection and
        // highlight untouched.
        if (!int.TryParse(newPage.name, out curPageId))
        {
            return;
        }
        
        // Clears the selection on the old page before switching, so no choice carries over to the
        // new page.
        CleanChooseInfo();
        if (m_CurPage != null)
        {
            m_CurPage.CleanChoose();
        }
        m_ColorView.SetActive(false);
        m_EffectView.SetActive(false);

        //底部页码改变高亮
        for (int i = 0; i < m_PagePic.Count; i++)
        {
            // Only the sprite whose index equals the new page's index is highlighted.
            m_PagePic[i].spriteName = i == curPageId ? "Button08Pus" : "Button08Nor";
        }

        m_CurPage = newPage.GetComponent<FashionPage>();
    }

    public void HandleFashionItemClick(int fashionid)
    {
        if (GameManager.PlayerDataPool.FashionInfo == null)
        {
            return;
        }

        Tab_FashionData fashionData = TableManager.GetFashionDataByID(fashionid, 0);
        if (fashionData == null)
        {
            return;
        }
        if (fashionData.FashionPart < 0 || fashionData.FashionPart >= 4)
        {
            return;
        }

        m_ChooseFashionId = fashionid;
        m_ChooseColorIndex = -1; //置-1 表示默认颜色
        m_ChooseColorEffectVisual = -1;

        // Marks every FashionItem on the currently active pages; inactive children are not
        // returned by GetComponentsInChildren by default.
        FashionItem[] itemList = m_PageGrid.GetComponentsInChildren<FashionItem>();
        for (int i = 0; i < itemList.Length; ++i)
        {
            itemList[i].UpdateChoose(itemList[i].FashionId == m_ChooseFashionId);
        }

        UpdateChooseFashionItem();
        UpdatePlayerFakeFit();
        UpdateFashionColorBtn();

        // Only an owned costume is sent to the server as a change request; an unowned one is
        // previewed only.
        if (GameManager.PlayerDataPool.FashionInfo.IsHaveFashion(m_ChooseFashionId))
        {
            CG_FASHION_CHANGE_PAK msg = new CG_FASHION_CHANGE_PAK();
            msg.data.FashionId = m_ChooseFashionId;
            msg.SendPacket();
        }
    }

    private void UpdateChooseFashionItem()
    {
        Tab_FashionData fashionData = Games.Table.TableManager.GetFashionDataByID(m_ChooseFashionId, 0);
        if (fashionData == null)
        {
            return;
        }
        m_ChooseFrame.SetActive(true);
        m_ChooseFashionItem.Init(m_ChooseFashionId, FashionItem.ItemType.Choose);
        m_ChooseNameLabel.text = fashionData.Name;
        m_ChooseDescLabel.text = fashionData.FashionDesc;

        if (GameManager.PlayerDataPool.FashionInfo.IsHaveFashion(m_ChooseFashionId))
        {
            int deadLine = GameManager.PlayerDataPool.FashionInfo.GetFashionDeadline(m_ChooseFashionId);
            // A deadline of -1 shows the permanent text and stops any running countdown.
            if (deadLine == -1)
            {
                m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4124}");
                CancelInvoke("UpdateFashionTime");
            }
            else
            {
                int lastTiem = deadLine - GameManager.ServerAnsiTime;
                if (lastTiem >= 86400)
                {
                    m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4125}", lastTiem / 86400);
                    CancelInvoke("UpdateFashionTime");
                }
                else if (lastTiem >= 3600)
                {
                    m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4126}", lastTiem / 3600);
                    CancelInvoke("UpdateFashionTime");
                }
                else if (lastTiem >= 60)
                {
                    //1小时以下，需要刷新倒计时
                    m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4127}", lastTiem / 60);
                    // Under an hour the label is refreshed every second by UpdateFashionTime; the
                    // longer ranges cancel that refresh instead.
                    InvokeRepeating("UpdateFashionTime", 0, 1);
                }
                else if (lastTiem > 0)
                {
                    m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4128}", lastTiem);
                    InvokeRepeating("UpdateFashionTime", 0, 1);
                }
                else
                {
                    m_ChooseTimeLabel.text = string.Empty;
                    CancelInvoke("UpdateFashionTime");
                }
            }
        }
        else
        {
            m_ChooseTimeLabel.text = string.Empty;
        }
        // The color button stays hidden until HandleFashionColorBtnClick decides from the chosen
        // color.
        m_ColorBtn.SetActive(false);
        m_BuyBtn.gameObject.SetActive(fashionData.IsSell == 1);
    }

    private void UpdateFashionTime()
    {
        int deadLine = GameManager.PlayerDataPool.FashionInfo.GetFashionDeadline(m_ChooseFashionId);
        if (deadLine != -1)
        {
            int lastTiem = deadLine - GameManager.ServerAnsiTime;
            if (lastTiem >= 60)
            {
                m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4127}", lastTiem / 60);
            }
            else if (lastTiem > 0)
            {
                m_ChooseTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4128}", lastTiem);
            }
            else
            {
                m_ChooseTimeLabel.text = string.Empty;
                CancelInvoke("UpdateFashionTime");
            }
        }
    }

    /// <summary>
    /// 更新染色上色的
    /// </summary>
    private void UpdateFashionColorBtn()
    {
        // With the color feature turned off in config, both color panels are hidden and nothing
        // else happens.
        if (!GlobeVar._GameConfig.m_IsOpenFashionColor)
        {
            m_ColorView.SetActive(false);
            m_EffectView.SetActive(false);
            return;
        }

        Fashion fashion = GameManager.PlayerDataPool.FashionInfo.GetFashion(m_ChooseFashionId);
        // A null result stops here without touching the panels, so an unowned costume leaves them
        // as they were.
        if (fashion == null)
        {
            return;
        }

        Tab_FashionData fashionData = TableManager.GetFashionDataByID(m_ChooseFashionId, 0);
        if (fashionData == null)
        {
            return;
        }

        bool bExistColor = false;
        for (int i = 0; i < fashionData.getColorIdCount(); ++i)
        {
            // Any color id above zero is enough to show the color panel.
            if (fashionData.GetColorIdbyIndex(i) > 0)
            {
                bExistColor = true;
                break;
            }
        }

        if (!bExistColor)
        {
            m_ColorView.SetActive(false);
            m_EffectView.SetActive(false);
            return;
        }

        m_ColorView.SetActive(true);
        for (int i = 0; i < m_ColorBtnList.Count; i++)
        {
            if (null != m_ColorBtnList[i])
            {
                // Button i gets color index i - 1, so the first button is the default color.
                m_ColorBtnList[i].Init(m_ChooseFashionId, i - 1, FashionColorBtn.BtnType.Btn_FashionWindow);
            }
        }
        m_ColorGrid.Reposition();

        // Selects the player's current color, which also refreshes the model and effects and may
        // send a color change packet.
        HandleFashionColorBtnClick(fashion.CurColor);
    }

    private void UpdateColorEffectBtn()
    {
        if (!GlobeVar._GameConfig.m_IsOpenFashionColor)
        {
            m_ColorView.SetActive(false);
            m_EffectView.SetActive(false);
            return;
        }

        Fashion fashion = GameManager.PlayerDataPool.FashionInfo.GetFashion(m_ChooseFashionId);
        if (fashion == null)
        {
            return;
        }
        Tab_FashionData fashionData = TableManager.GetFashionDataByID(m_ChooseFashionId, 0);
        if (fashionData == null)
        {
            return;
        }
        // Looks up the color row for the chosen index; the default index -1 or a missing row hides
        // the effect panel.
        int newColorId = fashionData.GetColorIdbyIndex(m_ChooseColorIndex); 
        Tab_FashionColor fashionColor = TableManager.GetFashionColorByID(newColorId, 0);
        if (fashionColor == null)
        {
            m_EffectView.SetActive(false);
            return;
        }

        if (m_EffectBtnList.Count > 0)
        {
            m_EffectBtnList[0].InitEmpty();
        }

        bool bExistEffect = false;
        for (int i = 0; i < fashionColor.getEffectVisualCount(); ++i)
        {
            if (fashionColor.GetEffectVisualbyIndex(i) > 0)
            {
                bExistEffect = true;
                break;
            }
        }

        if (!bExistEffect)
        {
            m_EffectView.SetActive(false);
            return;
        }

        m_EffectView.SetActive(true);

        if (m_EffectBtnList.Count > 0)
        {
            m_EffectBtnList[0].InitEmpty();
        }

        for (int i = 1; i < m_EffectBtnList.Count; i++)
        {
            m_EffectBtnList[i].Init(newColorId, i -1);
        }
        m_EffectGrid.Reposition();

        int curEffect = -1;
        // EffectVisual holds one entry per color index, read at the costume's current color; an
        // index outside the list selects -1, no effect.
        if (0 <= fashion.CurColor && fashion.CurColor < fashion.EffectVisual.Count)
        {
            curEffect = fashion.EffectVisual[fashion.CurColor];
        }
        HandleColorEffectBtnClick(curEffect);
    }

    public void UpdateNewFashionRed()
    {
        FashionItem[] itemList = m_PageGrid.GetComponentsInChildren<FashionItem>();
        if(itemList == null)
        {
            return;
        }

        for(int i = 0; i < itemList.Length; i++)
        {
            itemList[i].UpdateNewFashionRed();
        }
    }

    private void UpdatePlayerFakeFit()
    {
        Tab_FashionData fashionData = TableManager.GetFashionDataByID(m_ChooseFashionId, 0);
        if (fashionData == null)
        {
            return;
        }
        string avatarName = string.Empty;
        switch (fashionData.FashionPart)
        {
            case (int)FashionPart.Face:
                avatarName = "Face"; 
                break;
            case (int)FashionPart.Hair:
                avatarName = "Hair"; 
                break;
            case (int)FashionPart.Body:
                avatarName = "Body"; 
                break;
            case (int)FashionPart.Weapon:
                avatarName = "Weapon"; 
                break;
        }
        // A part value outside the four known parts leaves the model unchanged.
        if (string.IsNullOrEmpty(avatarName))
        {
            return;
        }

        if (m_PlayerFake == null)
        {
            return;
        }
       
        int vid = -1;
        Tab_FashionColor tableFashionColorInfo = TableManager.GetFashionColorByID(fashionData.GetColorIdbyIndex(m_ChooseColorIndex), 0);
        if (tableFashionColorInfo != null)
        {
            vid = tableFashionColorInfo.VisualId;
        }
        else
        {
            vid = fashionData.VisualId;
        }

        m_PlayerFake.ChangeAvatarVisual(avatarName, vid);
    }

    private void UpdatePlayerFakeFit_Effect()
    {
        m_PlayerFake.ChangeAvatarVisual("BodyColorEffect", m_ChooseColorEffectVisual);
    }

    public void HandleChangeFashion(int nFashionPart, int nFashionId)
    {
        if (nFashionPart < 0 || nFashionPart >= 4)
        {
            return;
        }
        m_CurFashionItem[nFashionPart].Init(nFashionId, FashionItem.ItemType.Current);

        FashionItem[] itemList = m_PageGrid.GetComponentsInChildren<FashionItem>();
        for (int i = 0; i < itemList.Length; ++i)
        {
            itemList[i].UpdateCurFashion();
        }
    }

    public void HandleShowFashion(int nFashionPart, bool bShowFashion)
    {
        if (nFashionPart < 0 || nFashionPart >= 4)
        {
            return;
        }
        m_ChangeBtnPic_Show[nFashionPart].SetActive(bShowFashion);
        m_ChangeBtnPic_Hide[nFashionPart].SetActive(!bShowFashion);
    }

    public void HandleFashionDel(int nFashionPart, bool bCurFashion)
    {
        if (nFashionPart < 0 || nFashionPart >= 4)
        {
            return;
        }

        FashionPart fashionPart = TranslateFashionPartName2Value(m_FashionTab.GetHighlightTab().name);
        if ((int)fashionPart == nFashionPart)
        {
            UpdateFashionPartInfo();
        }

        if (bCurFashion)
        {
            m_CurFashionItem[nFashionPart].InitEmptyCurFashion();
        }
    }

    public void OnBuyClick()
    {
        if (m_ChooseFashionId == -1)
        {
            Utils.CentreNotice(4131, false);
            return;
        }

        Tab_FashionData fashionData = TableManager.GetFashionDataByID(m_ChooseFashionId, 0);
        if (fashionData == null)
        {
            return;
        }

        if (fashionData.IsSell != 1)
        {
            return;
        }

        YuanBaoShopWindow.SetDefaultSearchWords(fashionData.BuyKeywords);
        ShoppingMallController.ShowShangCheng(ShoppingMallController.FromType.NONE);
    }

    public void OnShowFashionClick_Face()
    {
        CG_FASHION_SHOW_PAK msg = new CG_FASHION_SHOW_PAK();
        msg.data.FashionPart = (int)FashionPart.Face;
        msg.SendPacket();
    }

    public void OnShowFashionClick_Hair()
    {
        CG_FASHION_SHOW_PAK msg = new CG_FASHION_SHOW_PAK();
        msg.data.FashionPart = (int)FashionPart.Hair;
        msg.SendPacket();
    }

    public void OnShowFashionClick_Body()
    {
        CG_FASHION_SHOW_PAK msg = new CG_FASHION_SHOW_PAK();
        msg.data.FashionPart = (int)FashionPart.Body;
        msg.SendPacket();
    }

    public void OnShowFashionClick_Weapon()
    {
        CG_FASHION_SHOW_PAK msg = new CG_FASHION_SHOW_PAK();
        msg.data.FashionPart = (int)FashionPart.Weapon;
        msg.SendPacket();
    }

    private FashionPart TranslateFashionPartName2Value(string tabname)
    {
        switch (tabname)
        {
            case "Tab01-Hair":
              return FashionPart.Hair;
            case "Tab02-Face":
              return FashionPart.Face;
            case "Tab03-Body":
              return FashionPart.Body;
            case "Tab04-Weapon":
                return FashionPart.Weapon;
        }
        return FashionPart.Invalid;
    }

    /// <summary>
    /// 复原按钮点击回调
    /// </summary>
    public void OnRecoverPosClick()
    {
        // Snaps the camera and model back at once for the open tab instead of easing like
        // StartAutoMove.
        if (GameManager.CurActiveScene == null || GameManager.CurActiveScene.FakeCamera == null)
        {
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        FashionPart fashionPart = TranslateFashionPartName2Value(m_FashionTab.GetHighlightTab().name);
        // Face and hair tabs return to the near point at close-up height with the minimum scale;
        // other tabs return to the far point with zero local offset and scale 2.2.
        if (fashionPart == FashionPart.Face || fashionPart == FashionPart.Hair)
        {
            m_CameraScale = GetCameraScaleMin();
            GameManager.CurActiveScene.FakeCamera.position = m_FakeCameraPos_Near;
            Vector3 localPos = GameManager.CurActiveScene.FakeCamera.localPosition;
            localPos.y = GetCameraLocalPosY();
            GameManager.CurActiveScene.FakeCamera.localPosition = localPos;
        }
        else
        {
            m_CameraScale = m_ScaleMax;
            GameManager.CurActiveScene.FakeCamera.position = m_FakeCameraPos_Far;
            GameManager.CurActiveScene.FakeCamera.localPosition = Vector3.zero;
        }
        // Setting the old scale equal stops Update from moving the camera again by the scale
        // difference after the position was set directly.
        m_OldScale = m_CameraScale;

        if (m_PlayerFake != null)
        {
            m_PlayerFake.ResetRotation();
        }
    }

    public void HandleFashionColorBtnClick(int nColorIndex)
    {
        m_ChooseColorIndex = nColorIndex;
        m_ChooseColorEffectVisual = -1;

        for (int i = 0; i < m_ColorBtnList.Count; i++)
        {
            m_ColorBtnList[i].UpdateChoose(m_ColorBtnList[i].ColorIndex == nColorIndex);
        }

        UpdatePlayerFakeFit();
        UpdateColorEffectBtn();

        Tab_FashionData fashionData = TableManager.GetFashionDataByID(m_ChooseFashionId, 0);
        if (fashionData != null)
        {
            // The color button appears only with the feature on, a non-default color and an owned
            // costume; the buy button is shown only when the color button is hidden and the
            // costume is sellable.
            m_ColorBtn.SetActive(GlobeVar._GameConfig.m_IsOpenFashionColor && nColorIndex != -1 && GameManager.PlayerDataPool.FashionInfo.IsHaveFashion(m_ChooseFashionId));
            m_BuyBtn.gameObject.SetActive(!m_ColorBtn.activeSelf && fashionData.IsSell == 1);
        }

        // A color change packet goes out only when the player owns both the costume and that
        // color; otherwise the color is previewed only.
        if (!GameManager.PlayerDataPool.FashionInfo.IsHaveFashion(m_ChooseFashionId))
        {
            return;
        }
        if (!GameManager.PlayerDataPool.FashionInfo.IsHaveFashionColor(m_ChooseFashionId, m_ChooseColorIndex))
        {
            return;
        }

        CG_FASHION_COLOR_CHANGE_PAK pak = new CG_FASHION_COLOR_CHANGE_PAK();
        pak.data.FashionId = m_ChooseFashionId;
        pak.data.ColorIndex = m_ChooseColorIndex; 
        pak.SendPacket();
    }

    public void HandleColorEffectBtnClick(int nEffectVisual)
    {
        for (int i = 0; i < m_EffectBtnList.Count; i++)
        {
            m_EffectBtnList[i].UpdateChoose(m_EffectBtnList[i].EffectVisual == nEffectVisual);
        }

        m_ChooseColorEffectVisual = nEffectVisual;
        UpdatePlayerFakeFit_Effect();
    }

    public void OnColorBtnClick()
    {
        m_ColorWindow.Show(m_ChooseFashionId, m_ChooseColorIndex);
    }

    public void HandleFashionColor()
    {
        UpdateFashionColorBtn();
        if (m_CurPage != null)
        {
            m_CurPage.HandleFashionColor();
        }
    }

    public void HandleFashionColorChange()
    {
        for (int i = 0; i < m_ColorBtnList.Count; i++)
        {
            m_ColorBtnList[i].UpdateCurColor();
        }

        UpdateColorEffectBtn();
    }
}
