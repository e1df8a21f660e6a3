/*
 * Drives the shared header of the pet window for the fellow PetController has selected: name,
 * level, combat value, status flags, call and uncall buttons, the bubble toggle, and a rotatable
 * preview model created through ObjManager under FAKEOBJ_NAME. UpdateData runs on enable and on
 * each delFellowClick, caching the fellow in m_CurFellow. Every handler that sends a CG_ packet
 * checks that fellow for null and IsValid first. Renaming, releasing and flying each take several
 * steps: a panel or confirmation box opens first, and a later OK handler sends the packet.
 */
using UnityEngine;
using Games.LogicObj;
using Games.Table;
using Games.GlobeDefine;
using Games.Item;

public class PetWindow_Common : MonoBehaviour
{
    /// <summary>
    /// Name under which ObjManager creates and destroys the preview object; UpdateFakeObj,
    /// UpdateData and OnDisable all reach the preview through it.
    /// </summary>
    public static string FAKEOBJ_NAME = "petcommon_fakeobj";

    void OnEnable()
    {
        UpdateData();
        PetController.delFellowClick += UpdateData;
    }

    void OnDisable()
    {
        // Destroys the preview when the window hides so the model does not outlive the panel; the
        // next OnEnable rebuilds it through UpdateData.
        ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
        PetController.delFellowClick -= UpdateData;
    }

    // 名称
    public UILabel m_FellowName;
    // 等级
    public UILabel m_Level;
    // 是否可以飞升
    public UISprite m_FlyFlag;
    // 是否为幻化宠物
    public UISprite m_Illusion;
    // 战力
    public CombatValuePic m_CombatValueNumber;
    // 状态控制
    public UIButton m_CallButton;
    public UIButton m_UnCallButton;
    public GameObject m_ChangeNameObject;
    public UIInput m_NameInput;
    // 特效对象
    public SpinWithMouse m_FakeObjSpin;
    public Transform m_FakeTopLeft;
    public Transform m_FakeBottomRight;
    // 特殊标记
    public UISprite m_SpecialFlag;
    // 显示泡泡相关
    public UIButton m_YouPaoPaoButton;
    public UIButton m_MeiPaoPaoButton;
    // 飞升相关
    public UIButton m_FellowFlyButon;

    /// <summary>
    /// Preview returned by the most recent UpdateFakeObj call, or null when creation failed.
    /// </summary>
    private Obj_Fake m_FakeObj;
    /// <summary>
    /// Fellow cached by UpdateData when one is selected; the click handlers act on this field
    /// rather than re-reading PetController.
    /// </summary>
    private Fellow m_CurFellow;

    /// <summary>
    /// Returns early without changes when PetController is absent. With no selected fellow it hides
    /// the fellow-specific widgets, sets the combat display to zero and destroys the preview.
    /// </summary>
    public void UpdateData()
    {
        if (PetController.Instance() == null)
            return;

        Fellow fellow = PetController.Instance().m_CurSelectFellow;
        if (fellow != null)
        {
            m_CurFellow = fellow;

            UpdateName(fellow);
            UpdateLevel(fellow);
            UpdateCallButton(fellow);
            UpdateShowPaoPao();

            m_CombatValueNumber.SetCombat(fellow.GetCombatValue());

            UpdateFakeObj(fellow);

            UpdateFellowFly(fellow);

            // special flag
            m_SpecialFlag.gameObject.SetActive(fellow.GetClassId() == 2);

            // 幻化部分
            if (fellow.IllusionID != -1 && fellow.IllusionLv != -1)
            {
                // The illusion marker needs both IllusionID and IllusionLv to differ from -1; for
                // example, ID 3 with level -1 keeps it hidden.
                m_Illusion.gameObject.SetActive(true);
            }
            else
            {
                m_Illusion.gameObject.SetActive(false);
            }
        }
        else
        {
            m_FellowName.gameObject.SetActive(false);
            m_Level.gameObject.SetActive(false);
            m_FlyFlag.gameObject.SetActive(false);
            m_Illusion.gameObject.SetActive(false);

            m_CombatValueNumber.SetCombat(0);

            ObjManager.DestroyFakeObj(FAKEOBJ_NAME);

            m_SpecialFlag.gameObject.SetActive(false);

            m_FellowFlyButon.gameObject.SetActive(false);
        }
    }

    public void UpdateName(Fellow fellow)
    {
        if (fellow == null)
            return;

        m_FellowName.text = fellow.Name;
        m_FellowName.gameObject.SetActive(true);
    }

    /// <summary>
    /// Utils.CalcSamsara splits the raw level into a samsara index and a number to display. Index 0
    /// formats with #{161}, and any other index with #{987}; both take the display level.
    /// </summary>
    public void UpdateLevel(Fellow fellow)
    {
        if (fellow == null)
            return;

        int iLevel = fellow.Level;
        int iSamsaraIndex = 0;
        int iLevelShow = 0;
        Utils.CalcSamsara(iLevel, ref iSamsaraIndex, ref iLevelShow);

        if (iSamsaraIndex == 0)
        {
            m_Level.text = StrDictionary.GetClientDictionaryString("#{161}", iLevelShow);
        }
        else
        {
            m_Level.text = StrDictionary.GetClientDictionaryString("#{987}", iLevelShow);
        }
        m_Level.gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows exactly one of the two buttons: uncall when fellow.Called is true, call otherwise.
    /// OnClickCall and OnClickUnCall do not touch them, so they only change when UpdateData runs
    /// again.
    /// </summary>
    public void UpdateCallButton(Fellow fellow)
    {
        if (fellow == null)
        {
            return;
        }

        if (fellow.Called)
        {
            m_CallButton.gameObject.SetActive(false);
            m_UnCallButton.gameObject.SetActive(true);
        }
        else
        {
            m_CallButton.gameObject.SetActive(true);
            m_UnCallButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Follows PlayerPreferenceData.ShowFellowPaoPao: m_YouPaoPaoButton is visible when it is true
    /// and m_MeiPaoPaoButton when it is false, so exactly one of them shows.
    /// </summary>
    public void UpdateShowPaoPao()
    {
        if (PlayerPreferenceData.ShowFellowPaoPao)
        {
            m_YouPaoPaoButton.gameObject.SetActive(true);
            m_MeiPaoPaoButton.gameObject.SetActive(false);
        }
        else
        {
            m_YouPaoPaoButton.gameObject.SetActive(false);
            m_MeiPaoPaoButton.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The fly flag shows when the fellow's samsara is 1. The fly button is hidden first and shown
    /// only when the game config enables fellow fly, the main player exists with samsara 1, and the
    /// fellow's samsara is 0.
    /// </summary>
    public void UpdateFellowFly(Fellow fellow)
    {
        if (fellow == null)
            return;

        m_FlyFlag.gameObject.SetActive(fellow.GetSamsara() == 1);

        // 按钮显示
        m_FellowFlyButon.gameObject.SetActive(false);
        if (ObjManager.MainPlayer != null)
        {
            if (GlobeVar._GameConfig.m_bOpenFellowFly && ObjManager.MainPlayer.Samsara == 1 && fellow.GetSamsara() == 0)
            {
                m_FellowFlyButon.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Returns before destroying anything when there is no active scene, so an existing preview
    /// stays. Otherwise it destroys the old object under FAKEOBJ_NAME and builds a new one, using
    /// the model id from the fellow's data id, star level and illusion values. On success the spin
    /// control and the scene view are pointed at the new object.
    /// </summary>
    public void UpdateFakeObj(Fellow fellow)
    {
        if (fellow == null)
            return;

        if (GameManager.CurActiveScene == null)
            return;

        ObjManager.DestroyFakeObj(FAKEOBJ_NAME);

        int iFakeObjId = fellow.GetFakeObjId();

        AvatarLoadInfo loadInfo = new AvatarLoadInfo();
        loadInfo.m_BodyId = Fellow.GetFellowModleId(fellow.DataId, fellow.StarLevel, fellow.IllusionID, fellow.IllusionLv);
        m_FakeObj = ObjManager.CreateFakeObj(iFakeObjId, loadInfo, -1, FAKEOBJ_NAME, null);

        if (m_FakeObj != null)
        {
            m_FakeObjSpin.target = m_FakeObj.transform;
            GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
        }
    }

    /// <summary>
    /// Opens the rename panel only for a cached fellow that reports IsValid.
    /// </summary>
    public void OnClickChangeName_Open()
    {
        if (m_CurFellow == null || !m_CurFellow.IsValid())
        {
            return;
        }

        m_ChangeNameObject.SetActive(true);
    }

    /// <summary>
    /// Clears the input as well as hiding the panel, so the next open starts empty.
    /// </summary>
    public void OnClickChangeName_Cancel()
    {
        m_ChangeNameObject.SetActive(false);
        m_NameInput.value = string.Empty;
    }

    public void OnClickChangeName_OK()
    {
        if (m_CurFellow == null || !m_CurFellow.IsValid())
        {
            return;
        }

        string newName = m_NameInput.value;
        if (newName.Length <= 0)
        {
            Utils.CentreNotice(772, false);
            return;
        }

        // The limit uses Utils.GetUIStringProbableLength, not string.Length. A result of 10 is
        // accepted, while 11 is rejected with notice 772, the same notice an empty name gets.
        int ilength = Utils.GetUIStringProbableLength(newName);
        if (ilength > 10)
        {
            Utils.CentreNotice(772, false);
            return;
        }

        // 发送协议
        CG_CHANGE_FELLOW_NAME_PAK packet = new CG_CHANGE_FELLOW_NAME_PAK();
        packet.data.fellowguid = m_CurFellow.Guid;
        packet.data.name = newName;
        packet.SendPacket();

        // The input is cleared and the panel closed right after sending; the name label is not
        // changed here and only changes when UpdateName runs again.
        m_NameInput.value = string.Empty;
        m_ChangeNameObject.SetActive(false);
    }

    public void OnClickRelease()
    {
        if (m_CurFellow == null || !m_CurFellow.IsValid())
        {
            return;
        }

        // The fellow's name is passed twice, followed by its combat value and its level, as the
        // arguments of the #{851} confirmation text.
        string str = StrDictionary.GetClientDictionaryString("#{851}", m_CurFellow.Name, 
            m_CurFellow.Name, m_CurFellow.GetCombatValue(), m_CurFellow.Level);
        MessageBoxController.OpenOKCancelBox(str, string.Empty, OnClickRelease_OK);
    }

    public void OnClickRelease_OK()
    {
        // Checked again because the box calls this later, when m_CurFellow may hold a different or
        // no longer valid fellow; the packet goes to whichever fellow is cached at OK time.
        if (m_CurFellow == null || !m_CurFellow.IsValid())
        {
            return;
        }

        CG_RELEASE_FELLOW_PAK packet = new CG_RELEASE_FELLOW_PAK();
        packet.data.fellowguid = m_CurFellow.Guid;
        packet.SendPacket();
    }

    public void OnClickCall()
    {
        if (m_CurFellow == null || !m_CurFellow.IsValid())
        {
            return;
        }

        CG_CALL_FELLOW_PAK packet = new CG_CALL_FELLOW_PAK();
        packet.data.guid = m_CurFellow.Guid;
        packet.SendPacket();
    }

    public void OnClickUnCall()
    {
        if (m_CurFellow == null || !m_CurFellow.IsValid())
        {
            return;
        }

        CG_UNCALL_FELLOW_PAK packet = new CG_UNCALL_FELLOW_PAK();
        packet.data.guid = m_CurFellow.Guid;
        packet.SendPacket();
    }

    public void OnClickFakeObj()
    {
        if (m_FakeObj != null)
        {
            // Plays the yawn action on the preview when one exists.
            m_FakeObj.PlayAnimation((int)FellowAction.FA_YAWN);
        }
    }

    // 屏蔽宠物泡泡
    public void OnClickClosePaoPao()
    {
        // The preference is written before UpdateShowPaoPao so the button swap reflects the new
        // value, then notice 5770 is shown; OnClickOpenPaoPao does the reverse and shows 5771.
        PlayerPreferenceData.ShowFellowPaoPao = false;
        UpdateShowPaoPao();
        Utils.CentreNotice(5770);
    }

    public void OnClickOpenPaoPao()
    {
        PlayerPreferenceData.ShowFellowPaoPao = true;
        UpdateShowPaoPao();
        Utils.CentreNotice(5771);
    }

    public void OnClickFellowFly()
    {
        if (m_CurFellow == null || !m_CurFellow.IsValid())
        {
            return;
        }

        // Flying needs the fellow at exactly SAMSARA_1_MAX_LEVEL and, when the LevelUp row for
        // that level exists, Exp of at least its FellowExpNeed. Failing either shows notice 809;
        // if the row is missing, the experience check is skipped.
        if (m_CurFellow.Level != GlobeVar.SAMSARA_1_MAX_LEVEL)
        {
            // 提示宠物等级未满
            Utils.CentreNotice(809);
            return;
        }
        // 宠物需要经验值
        Tab_LevelUp LevelUpTable = TableManager.GetLevelUpByID(GlobeVar.SAMSARA_1_MAX_LEVEL, 0);
        if (null != LevelUpTable)
        {
            if (m_CurFellow.Exp < LevelUpTable.FellowExpNeed)
            {
                // 提示宠物等级未满
                Utils.CentreNotice(809);
                return;
            }
        }

        // Passing the checks only opens confirmation 7972; OnClickFellowFlyOK continues the chain.
        MessageBoxController.OpenOKCancelBox(7972, -1, OnClickFellowFlyOK);
    }


    /// <summary>
    /// Second step of the fly chain. It re-validates the fellow, then offers to buy
    /// FELLOW_FLY_ITEM_ID when the backpack holds none, or else goes straight to
    /// OnClickFellowFlyOKOK.
    /// </summary>
    public void OnClickFellowFlyOK()
    {
        if (m_CurFellow == null || !m_CurFellow.IsValid())
        {
            return;
        }

        // 判断有没有道具
        if (GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(GlobeVar.FELLOW_FLY_ITEM_ID) <= 0)
        {
            // The item id is copied into a local that the anonymous delegate captures for the
            // box's OK button.
            int iItemId = GlobeVar.FELLOW_FLY_ITEM_ID;
            MessageBoxController.OpenOKCancelBox(7978, -1, delegate() { this.OnClickFellowFlyBuyItemOk(iItemId); });
            return;
        }

        OnClickFellowFlyOKOK();
    }

    // 弹出窗口
    public void OnClickFellowFlyBuyItemOk(int itemId)
    {
        // Seeds the shop search with the name of a temporary Item whose DataID is the fly item,
        // then opens the mall. Afterwards it sets PetController's tab and guid statics and
        // UIManager.m_delAfterStart; the guid stays as it was when no fellow is cached.
        YuanBaoShopWindow.SetDefaultSearchWords(new Item() { DataID = GlobeVar.FELLOW_FLY_ITEM_ID }.GetName());

        ShoppingMallController.ShowShangCheng();

        PetController.s_tabpage = PetController.TABPAGE.BASE;
        if (m_CurFellow != null)
        {
            PetController.s_selectguid = m_CurFellow.Guid;
        }
        UIManager.m_delAfterStart = PetController.OpenUIWithTab;
    }

    /// <summary>
    /// Last step of the fly chain and the only place that sends CG_FELLOW_FLY_PAK, after a final
    /// validity check.
    /// </summary>
    public void OnClickFellowFlyOKOK()
    {
        if (m_CurFellow == null || !m_CurFellow.IsValid())
        {
            return;
        }

        CG_FELLOW_FLY_PAK packet = new CG_FELLOW_FLY_PAK();
        packet.data.fellowguid = m_CurFellow.Guid;
        packet.SendPacket();
    }
}
