/*
 * Runs the mount panel. On each enable it rebuilds a paged list of mounts from the mount table,
 * shows details and a 3D preview for the selected mount, and sends mount, change and unmount
 * requests to the server. InitThisUI puts the mounts in one ordered list: the equipped talisman's
 * mount first, then collected mounts, then the rest. It splits that list into pages of eight and
 * calls ShowThisItem on the first entry. ShowThisItem stores m_nCurShowMountId, which the button
 * handlers, the Show*Bt checks and CreateFakeObj all read, so it must run before them. A static
 * instance, set in OnEnable and cleared in OnDisable, lets list items call back into the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;
using Games.Item;
using Games.LogicObj;

public class BeautifulMountController : MonoBehaviour
{
    /// <summary>
    /// Name given to the preview object when it is created and passed again to destroy it, so both
    /// calls must use this same string.
    /// </summary>
    public static string FAKEOBJ_NAME = "mount_fakeobj";
    /// <summary>
    /// Mounts per page. InitThisUI divides the ordered list length by this to get the page count.
    /// </summary>
    public const int ItemCount_PerPage = 8;

    public GameObject m_MountNewItem = null;              //坐骑
    public UIGrid m_GridForItem = null;

    public GameObject m_BtChange = null;
    public GameObject m_BtUnChange = null;
    public GameObject m_BtUnMount = null;
    public GameObject m_BtBuy = null;

    public SpinWithMouse m_FakeObjSpin = null;
    public Transform m_FakeTopLeft = null;
    public Transform m_FakeBottomRight = null;

    public UISprite m_CurTalismanIcon = null;
    public UISprite m_CurTalismanSign = null;
    public UILabel m_CurTalismanName = null;
    public UILabel m_CurTalismanSpeed1 = null;
    public UILabel m_CurTalismanSpeed2 = null;

    public GameObject m_RightFrame = null;

    public UILabel m_Text_Get = null;
    public UILabel m_Text_Energy = null;
    public UILabel m_Text_Time = null;
    public UILabel m_Text_Name = null;
    public UILabel m_Text_Speed1 = null;
    public UILabel m_Text_Speed2 = null;
    public UISprite m_RIcon = null;

    /// <summary>
    /// Non-null only while the panel is enabled, so callers of Instance() must check for null.
    /// </summary>
    private static BeautifulMountController m_Instance = null;
    private List<MountNewItem> m_AllMountNewItem = new List<MountNewItem>();
    private Obj_Fake m_FakeObj = null;

    /// <summary>
    /// Mount shown in the detail area and sent with OnBtnChange. It is -1 until ShowThisItem first
    /// runs, and ShowThisItem ignores -1.
    /// </summary>
    private int m_nCurShowMountId = -1;

    #region page
    public GameObject m_MountPage = null;
    public DragPageController m_PageController = null;
    public UIGrid m_PageGrid = null;

    /// <summary>
    /// Page indicator sprites. Index n is highlighted when page n is current.
    /// </summary>
    public List<UISprite> m_PagePic;

    void Awake() {
        // Registered in Awake, before OnEnable builds any pages, so the first page change is
        // already reported to OnPageMoveOver.
        m_PageController.delOnMoveOver = OnPageMoveOver;
    }
    #endregion

    public static BeautifulMountController Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        m_Instance = this;
        InitThisUI();
    }

    void OnDisable()
    {
        m_Instance = null;
        DestroyFakeObj();
    }

    /// <summary>
    /// Asks the server to put the player on the shown mount. The checks run in order and stop at
    /// the first failure; most show a centre notice, but the fly cooldown check returns silently.
    /// On success it sets a two-second cooldown and hides the change button until the next refresh.
    /// </summary>
    public void OnBtnChange()
    {
        if (ObjManager.MainPlayer == null)
            return;
        if (ObjManager.MainPlayer.IsFly || ObjManager.MainPlayer.IsLanding()) {
            Utils.CentreNotice("#{3818}");
            return;
        }
        if (ObjManager.MainPlayer.m_fMainPlayerFlyCD > Time.time)
        {
            return;
        }
        if (ObjManager.MainPlayer.m_fUseSkillMountCD > Time.time)
        {
            Utils.CentreNotice("#{15}");
            return;
        }
        if (GameManager.PlayerDataPool == null)
            return;
        if (!GameManager.PlayerDataPool.IsEquipedTalisman())
        {
            Utils.CentreNotice("#{207}");
            return;
        }
        if (ObjManager.MainPlayer.IsInteracting())
        {
            Utils.CentreNotice("#{209}");
            return;
        }
        if (ObjManager.MainPlayer.IsInCombat || ObjManager.MainPlayer.SkillLogic.IsUsingSkill)
        {
            Utils.CentreNotice("#{212}");
            return;
        }
        CG_MOUNT_MOUNT_PAK pak = new CG_MOUNT_MOUNT_PAK();
        pak.data.MountID = m_nCurShowMountId;
        // The five extra fields are filled from PlatformHelper only when this config flag is on;
        // otherwise they keep their defaults.
        if (GlobeVar._GameConfig.m_OpenGetInfo)
        {
            pak.data.MountEffect = PlatformHelper.ReqSource();
            pak.data.MountMCount = PlatformHelper.ReqCount();
            pak.data.MountHColor = PlatformHelper.ReqOption();
            pak.data.MountBColor = PlatformHelper.ReqContent();
            pak.data.MountFColor = PlatformHelper.ReqSubType();
        }
        pak.SendPacket();
        if (SkillBarController.Instance() != null)
            SkillBarController.Instance().ResetMountButtonForMount();
        // All three request handlers read this same field, so any mount request blocks the others
        // for two seconds.
        ObjManager.MainPlayer.m_fUseSkillMountCD = Time.time + 2;
        m_BtChange.SetActive(false);
    }

    /// <summary>
    /// Unlike OnBtnUnMount, this skips the interaction, combat and flying checks and leaves the
    /// buttons and the skill bar unchanged.
    /// </summary>
    public void OnBtnUnChange()
    {
        if (ObjManager.MainPlayer == null)
            return;
        if (ObjManager.MainPlayer.IsLanding())
        {
            return;
        }
        if (ObjManager.MainPlayer.m_fMainPlayerFlyCD > Time.time)
        {
            return;
        }
        if (ObjManager.MainPlayer.m_fUseSkillMountCD > Time.time)
        {
            Utils.CentreNotice("#{15}");
            return;
        }
        if (GameManager.PlayerDataPool == null)
            return;
        if (!GameManager.PlayerDataPool.IsEquipedTalisman())
        {
            Utils.CentreNotice("#{207}");
            return;
        }
        CG_MOUNT_UNMOUNT_PAK pak = new CG_MOUNT_UNMOUNT_PAK();
        // OnBtnUnMount uses the same packet type. This MountID value, 0 here and 1 there, is the
        // only thing that tells the two requests apart.
        pak.data.MountID = 0;
        pak.SendPacket();
        ObjManager.MainPlayer.m_fUseSkillMountCD = Time.time + 2;
    }

    public void OnBtnUnMount()
    {
        if (ObjManager.MainPlayer == null)
            return;
        if (ObjManager.MainPlayer.IsFly || ObjManager.MainPlayer.IsLanding())
        {
            return;
        }
        if (ObjManager.MainPlayer.m_fMainPlayerFlyCD > Time.time)
        {
            return;
        }
        if (ObjManager.MainPlayer.m_fUseSkillMountCD > Time.time)
        {
            Utils.CentreNotice("#{15}");
            return;
        }
        // For a player where IsBindGuest is true, the talisman, interaction and combat checks are
        // skipped, so only flight, landing and the cooldowns can block the request.
        if (!ObjManager.MainPlayer.IsBindGuest())
        {
            if (GameManager.PlayerDataPool == null)
                return;
            if (!GameManager.PlayerDataPool.IsEquipedTalisman())
            {
                Utils.CentreNotice("#{207}");
                return;
            }
            if (ObjManager.MainPlayer.IsInteracting())
            {
                Utils.CentreNotice("#{209}");
                return;
            }
            if (ObjManager.MainPlayer.IsInCombat || ObjManager.MainPlayer.SkillLogic.IsUsingSkill)
            {
                Utils.CentreNotice("#{212}");
                return;
            }
        }
        CG_MOUNT_UNMOUNT_PAK pak = new CG_MOUNT_UNMOUNT_PAK();
        pak.data.MountID = 1;
        pak.SendPacket();
        if (SkillBarController.Instance() != null)
            SkillBarController.Instance().ResetMountButtonForUnMount();
        ObjManager.MainPlayer.m_fUseSkillMountCD = Time.time + 2;
        m_BtUnMount.SetActive(false);
    }
    /// <summary>
    /// Nothing is bought here; the button only shows a notice.
    /// </summary>
    public void OnBtnBuy()
    {
        Utils.CentreNotice("#{885}");
    }

    /// <summary>
    /// Rebuilds the whole panel: it orders the mounts, makes the pages and indicators, fills the
    /// current-talisman area and selects the first mount. It runs from OnEnable, so reopening the
    /// panel picks up any changes in collection or equipment.
    /// </summary>
    void InitThisUI()
    {
        int nCurEquipMountId = -1;
        int nCurEquipMountItemId = -1;
        for (int i = 0, icnt = m_AllMountNewItem.Count; i < icnt; i++)
        {
            if (m_AllMountNewItem[i] != null && m_AllMountNewItem[i].gameObject != null)
            {
                Destroy(m_AllMountNewItem[i].gameObject);
                Destroy(m_AllMountNewItem[i]);
                m_AllMountNewItem[i] = null;
            }
        }
        m_AllMountNewItem.Clear();
        List<Tab_MountBase> listSortFinish = new List<Tab_MountBase>();
        listSortFinish.Clear();
        List<Tab_MountBase> listForSort = new List<Tab_MountBase>();
        listForSort.Clear();
        // The rows come grouped by key, so the three passes below walk every group's rows. Only
        // rows with IsShowInUI of 1 or more are used.
        Dictionary<int, List<Tab_MountBase>> mountDicRes = TableManager.GetMountBase();
        //IsShowInUI大于等于1显示
        //根据玩家装备的法宝确定坐骑（装备法宝，排列的时候，满足法宝对应的坐骑为第一个. 如果没有装备法宝的，按照显示的顺序排序展示）。
        //填充对应的坐骑
        foreach (List<Tab_MountBase> mountList in mountDicRes.Values)
        {
            foreach (Tab_MountBase mountTab in mountList)
            {
                if (mountTab.IsShowInUI < 1)
                    continue;
                // Each pass skips rows already placed by an earlier pass, so a row ends up in at
                // most one of the three groups.
                if (listSortFinish.Contains(mountTab))
                    continue;
                if (GameManager.PlayerDataPool == null || GameManager.PlayerDataPool.EquipPack == null)
                    continue;
                // The item at EquipPack index 9. If it is missing or invalid, or has no magic
                // weapon row, the first pass adds nothing and nCurEquipMountId stays -1.
                Item curTalismanItem = GameManager.PlayerDataPool.EquipPack.GetItem(9);
                if (curTalismanItem == null || !curTalismanItem.IsValid())
                    continue;
                Tab_MagicWeaponItem tabMagicWeaponItem = TableManager.GetMagicWeaponItemByID(curTalismanItem.DataID, 0);
                if (tabMagicWeaponItem == null)
                    continue;
                // Only the row whose Id equals the item's MountId gets through; its ids are saved
                // for the current-talisman area filled in below.
                if (mountTab.Id != tabMagicWeaponItem.MountId)
                    continue;
                nCurEquipMountId = tabMagicWeaponItem.MountId;
                nCurEquipMountItemId = curTalismanItem.DataID;
                listForSort.Add(mountTab);
            }
        }
        // Sorts ascending by IsShowInUI, so values 3, 1, 2 become 1, 2, 3. List.Sort is not
        // stable, so rows with equal values may end up in any order.
        listForSort.Sort(delegate(Tab_MountBase tab1, Tab_MountBase tab2)
        {
            return tab1.IsShowInUI.CompareTo(tab2.IsShowInUI);
        });
        for (int j = 0; j < listForSort.Count; j++)
        {
            listSortFinish.Add(listForSort[j]);
        }
        listForSort.Clear();
        //填充拥有的坐骑
        foreach (List<Tab_MountBase> mountList in mountDicRes.Values)
        {
            foreach (Tab_MountBase mountTab in mountList)
            {
                if (mountTab.IsShowInUI < 1)
                    continue;
                if (listSortFinish.Contains(mountTab))
                    continue;
                if (GameManager.PlayerDataPool == null)
                    continue;
                // Second group: mounts whose collect flag is set for the player.
                if (!GameManager.PlayerDataPool.m_objMountParam.GetMountCollectFlag(mountTab.Id))
                    continue;
                listForSort.Add(mountTab);
            }
        }
        listForSort.Sort(delegate(Tab_MountBase tab1, Tab_MountBase tab2)
        {
            return tab1.IsShowInUI.CompareTo(tab2.IsShowInUI);
        });
        for (int j = 0; j < listForSort.Count; j++)
        {
            listSortFinish.Add(listForSort[j]);
        }
        listForSort.Clear();
        //填充未拥有的坐骑
        foreach (List<Tab_MountBase> mountList in mountDicRes.Values)
        {
            foreach (Tab_MountBase mountTab in mountList)
            {
                if (mountTab.IsShowInUI < 1)
                    continue;
                if (listSortFinish.Contains(mountTab))
                    continue;
                // Third group: every shown row still left, which are the mounts not collected.
                listForSort.Add(mountTab);
            }
        }
        listForSort.Sort(delegate(Tab_MountBase tab1, Tab_MountBase tab2)
        {
            return tab1.IsShowInUI.CompareTo(tab2.IsShowInUI);
        });
        for (int j = 0; j < listForSort.Count; j++)
        {
            listSortFinish.Add(listForSort[j]);
        }
        listForSort.Clear();
        m_GridForItem.repositionNow = true;

        #region 初始化页
        m_PageController.ClearPageItem();
        Utils.CleanGrid(m_PageGrid.gameObject);
        // Rounds up, so 17 mounts give 17 / 8 = 2.125, which becomes 3 pages, and 0 mounts give 0
        // pages.
        int nPageCnt = Mathf.CeilToInt(listSortFinish.Count / (float)ItemCount_PerPage);
        // handle page spr
        if (nPageCnt > m_PagePic.Count) {
            for (int n = 0; n < m_PagePic.Count; n++) {
                m_PagePic[n].gameObject.SetActive(false);
            }
        }
        else {
            for (int n = 0; n < m_PagePic.Count; n++) {
                m_PagePic[n].gameObject.SetActive(n < nPageCnt);
                m_PagePic[n].spriteName = "Button08Nor";
            }
        }

        for (int i = 0; i < nPageCnt; i++) {
            // Each page object is named by its index. OnPageMoveOver parses that name back to know
            // which indicator to highlight.
            GameObject objPage = AssetManager.InstantiateObjToParent(m_MountPage, m_PageGrid.transform, i.ToString());
            if (objPage == null)
                continue;
            MountPage page = objPage.GetComponent<MountPage>();
            if (page == null)
                continue;
            DragPageItem itempage = objPage.GetComponent<DragPageItem>();
            if (itempage == null)
                continue;
            //遍历坐骑列表，每个页面放8条
            page.Init(listSortFinish, i);
            m_PageController.AddPageItem(objPage.transform);
        }
        // Highlights the first indicator to match the starting page.
        if (m_PagePic.Count > 0) {
            m_PagePic[0].spriteName = "Button08Pus";
        }
        m_PageGrid.Reposition();
        #endregion

        // Cleared first so that, with no equipped talisman mount, nothing from the previous
        // opening stays on screen.
        m_CurTalismanIcon.enabled = false;
        m_CurTalismanSign.enabled = false;
        m_CurTalismanName.text = string.Empty;
        m_CurTalismanSpeed1.text = string.Empty;
        m_CurTalismanSpeed2.text = string.Empty;
        Tab_MountBase tabCurMount = TableManager.GetMountBaseByID(nCurEquipMountId, 0);
        if (tabCurMount != null)
        {
            Tab_CharMount tabMount = TableManager.GetCharMountByID(tabCurMount.ModelID, 0);
            if (tabMount != null)
            {
                m_CurTalismanIcon.enabled = true;
                m_CurTalismanSign.enabled = true;
                m_CurTalismanName.text = tabCurMount.Name;
                m_CurTalismanSpeed1.text = StrDictionary.GetClientDictionaryString("#{1535}", tabCurMount.GetSpeedbyIndex(0));
                m_CurTalismanSpeed2.text = StrDictionary.GetClientDictionaryString("#{1536}", tabCurMount.GetSpeedbyIndex(1));
                // The icon comes from the talisman item's own DataID, not from the mount row.
                Tab_CommonItem tabCommonItem = TableManager.GetCommonItemByID(nCurEquipMountItemId, 0);
                if (tabCommonItem != null)
                {
                    Item.SetIcon(m_CurTalismanIcon, tabCommonItem.Atlas, tabCommonItem.Icon);
                }
            }
        }
        // Selects the first mount in the list, which is the talisman's mount when one was found.
        if (listSortFinish.Count > 0)
        {
            ShowThisItem(listSortFinish[0].Id);
        }
    }

    //清除玩家选择状态
    public void ReleaseAllItemChose()
    {
        // Searches every page under the grid, so the selection mark is cleared on all pages, not
        // just the visible one.
        MountNewItem[] equipItemList = m_PageGrid.GetComponentsInChildren<MountNewItem>();
        for (int i = 0; i < equipItemList.Length; i++)
        {
            equipItemList[i].ReleaseThisItem();
        }
    }

    /// <summary>
    /// Fills the detail area, preview and buttons for one mount row. MountNewItem clicks and
    /// InitThisUI call it.
    /// </summary>
    public void ShowThisItem(int nMountBaseId)
    {
        if (nMountBaseId == -1)
            return;
        // Stored before the table lookup, so the buttons and CreateFakeObj use this id even if the
        // lookup fails and the method returns early.
        m_nCurShowMountId = nMountBaseId;
        Tab_MountBase tabMount = TableManager.GetMountBaseByID(nMountBaseId, 0);
        if (tabMount == null)
            return;
        m_Text_Get.text = tabMount.MountSource;
        m_Text_Name.text = tabMount.Name;
        m_Text_Energy.text = StrDictionary.GetClientDictionaryString("#{1513}", GameManager.PlayerDataPool.TalismanEnergy);
        // Time text cases: the equipped talisman's mount shows nothing; a mount that is not
        // collected shows one of two strings, depending on MountId_Is_Talisman; a collected mount
        // shows either the -1 string or a formatted time.
        if (nMountBaseId == GameManager.PlayerDataPool.GetEquipTalisman_MountId())
        {
            m_Text_Time.text = string.Empty;
        }
        else
        {
            if (!GameManager.PlayerDataPool.m_objMountParam.GetMountCollectFlag(nMountBaseId)) {
                if (MountNewItem.MountId_Is_Talisman(nMountBaseId)) {
                    m_Text_Time.text = StrDictionary.GetClientDictionaryString("#{973}");
                }
                else {
                    m_Text_Time.text = StrDictionary.GetClientDictionaryString("#{711}");
                }
            }
            else
            {
                int nSecond = GameManager.PlayerDataPool.m_objMountParam.GetMoountLeftTime(nMountBaseId);
                // When the value is 0 or below -1, neither branch runs and m_Text_Time keeps its
                // earlier text.
                if (nSecond == -1)
                {
                    m_Text_Time.text = StrDictionary.GetClientDictionaryString("#{712}");
                }
                else if (nSecond > 0)
                {
                    // For example, nSecond 90061 gives nMin 1501, nHour 1501 % 60 = 1, nDay (1501
                    // / 60) % 24 = 1 and nMounth 1501 / 1440 = 1. These are passed in that order
                    // to the format string.
                    int fMin = nSecond;
                    int nMin = fMin / 60;
                    int nHour = nMin % 60;
                    int nDay = (nMin / 60) % 24;
                    int nMounth = nMin / (60 * 24);
                    string strTime = StrDictionary.GetClientDictionaryString("#{1514}", nMounth, nDay, nHour);
                    m_Text_Time.text = strTime;
                }
            }
        }
        m_Text_Speed1.text = StrDictionary.GetClientDictionaryString("#{1535}", tabMount.GetSpeedbyIndex(0));
        m_Text_Speed2.text = StrDictionary.GetClientDictionaryString("#{1536}", tabMount.GetSpeedbyIndex(1));
        Item.SetIcon(m_RIcon, tabMount.Atlas, tabMount.ICON);
        // The first call creates the preview from m_nCurShowMountId; later calls only swap the
        // mount model and position data on the existing object.
        if (m_FakeObj == null)
            CreateFakeObj();
        else
            UpdateFakeObj(nMountBaseId);
        m_BtChange.SetActive(ShowChangeBt());
        m_BtUnChange.SetActive(ShowUnChangeBt());
        m_BtUnMount.SetActive(ShowUnMountBt());
        m_BtBuy.SetActive(ShowBuyBt());
    }

    /// <summary>
    /// The change button shows only with a valid EquipPack item 9, for a player where IsBindGuest
    /// is false, when the player is not already on this mount, and when the mount is collected or
    /// is the equipped talisman's mount.
    /// </summary>
    bool ShowChangeBt()
    {
        if (ObjManager.MainPlayer == null)
            return false;
        if (GameManager.PlayerDataPool == null || GameManager.PlayerDataPool.EquipPack == null)
            return false;
        Item curTalismanItem = GameManager.PlayerDataPool.EquipPack.GetItem(9);
        if (curTalismanItem == null || !curTalismanItem.IsValid())
            return false;
        if (ObjManager.MainPlayer.IsBindGuest())
            return false;
        if (ObjManager.MainPlayer.MountID == m_nCurShowMountId)
            return false;
        if (GameManager.PlayerDataPool.m_objMountParam.GetMountCollectFlag(m_nCurShowMountId))
            return true;
        if (GameManager.PlayerDataPool.GetEquipTalisman_MountId() == m_nCurShowMountId)
            return true;
        return false;
    }

    /// <summary>
    /// The return depends only on a valid EquipPack item 9 existing; the shown mount plays no part.
    /// </summary>
    bool ShowUnChangeBt()
    {
        if (ObjManager.MainPlayer == null)
            return false;
        if (GameManager.PlayerDataPool == null || GameManager.PlayerDataPool.EquipPack == null)
            return false;
        Item curTalismanItem = GameManager.PlayerDataPool.EquipPack.GetItem(9);
        if (curTalismanItem == null || !curTalismanItem.IsValid())
            return false;
        return true;
    }

    /// <summary>
    /// Hidden while flying or landing; otherwise shown when the player has a mount ID above 0 or
    /// IsBindGuest is true.
    /// </summary>
    bool ShowUnMountBt()
    {
        if (ObjManager.MainPlayer == null)
            return false;
        if (ObjManager.MainPlayer.IsFly || ObjManager.MainPlayer.IsLanding())
            return false;
        if (ObjManager.MainPlayer.MountID > 0)
            return true;
        if (ObjManager.MainPlayer.IsBindGuest())
            return true;
        return false;
    }

    /// <summary>
    /// Shown only for mounts that are neither collected nor the MountId of any magic weapon row.
    /// </summary>
    bool ShowBuyBt()
    {
        if (GameManager.PlayerDataPool.m_objMountParam.GetMountCollectFlag(m_nCurShowMountId))
            return false;
        if (MountNewItem.MountId_Is_Talisman(m_nCurShowMountId))
            return false;
        return true;
    }

    /// <summary>
    /// Reapplies the same four button rules that ShowThisItem applies, without redrawing the detail
    /// area.
    /// </summary>
    public void UpdateButtonShow()
    {
        m_BtChange.SetActive(ShowChangeBt());
        m_BtUnChange.SetActive(ShowUnChangeBt());
        m_BtUnMount.SetActive(ShowUnMountBt());
        m_BtBuy.SetActive(ShowBuyBt());
    }

    //fakeobj
    #region fakeobj
    public void CreateFakeObj()
    {
        // Needs an active scene, the main player, and both table rows. If any is missing, no
        // preview is made and m_FakeObj stays null, so the next ShowThisItem tries to create it
        // again.
        if (GameManager.CurActiveScene == null)
            return;
        if (ObjManager.MainPlayer == null)
            return;
        Tab_MountBase tabMount = TableManager.GetMountBaseByID(m_nCurShowMountId, 0);
        if (tabMount == null)
            return;
        Tab_CharMount tabCharMount = TableManager.GetCharMountByID(tabMount.ModelID, 0);
        if (tabCharMount == null)
            return;
        int fakeObjId = tabCharMount.FakeObjID;
        AvatarLoadInfo avatarinfo = new AvatarLoadInfo();
        // The preview copies the main player's current body, face, hair, weapon and effect models,
        // so it shows the player on the chosen mount.
        avatarinfo.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
        avatarinfo.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
        avatarinfo.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
        avatarinfo.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");
        avatarinfo.m_MountId = tabMount.ModelID;
        avatarinfo.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
        avatarinfo.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
        avatarinfo.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
        avatarinfo.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");
        avatarinfo.m_BodyColorEffect = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("BodyColorEffect");
        // The spin target and view rectangle are set only when creation succeeds.
        m_FakeObj = ObjManager.CreateFakeObj(fakeObjId, avatarinfo,
            ObjManager.MainPlayer.Profession, FAKEOBJ_NAME, null, 16, ObjManager.MainPlayer.SexType, null, true);
        if (m_FakeObj != null)
        {
            m_FakeObjSpin.target = m_FakeObj.transform;
            GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
        }
    }

    /// <summary>
    /// Does nothing if the mount rows are missing or no preview exists yet; in that case the
    /// preview keeps showing the earlier mount.
    /// </summary>
    public void UpdateFakeObj(int nMountBaseId)
    {
        Tab_MountBase tabMount = TableManager.GetMountBaseByID(nMountBaseId, 0);
        if (tabMount == null)
            return;
        Tab_CharMount tabCharMount = TableManager.GetCharMountByID(tabMount.ModelID, 0);
        if (tabCharMount == null)
            return;
        if (m_FakeObj != null)
        {
            m_FakeObj.UseNewFakeObjId_For_Position(tabCharMount.FakeObjID);
            m_FakeObj.ChangeMountVisual(tabMount.ModelID);
        }
    }

    /// <summary>
    /// Removes the preview by name. OnDisable calls it, so a preview never outlives the open panel.
    /// </summary>
    public void DestroyFakeObj()
    {
        ObjManager.DestroyFakeObj(FAKEOBJ_NAME);
    }
    #endregion

    /// <summary>
    /// A page whose name does not parse as an integer is ignored. Otherwise exactly one indicator,
    /// the one at the parsed index, gets the pressed sprite, or none if the index is out of range.
    /// </summary>
    void OnPageMoveOver(GameObject newPage) {
        int page = 0;
        if (!int.TryParse(newPage.name, out page))
            return ;
        for (int n = 0; n < m_PagePic.Count; n++) {
            m_PagePic[n].spriteName = (n == page) ? "Button08Pus" : "Button08Nor";
        }
    }
}
