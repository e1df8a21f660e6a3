/*
 * Drives the pet window. It keeps a static singleton, builds a fixed grid of 20 PetBaseItem slots
 * once in Awake, and refills them from the player's fellow pack when the window is enabled or when
 * a caller asks. Selection is tracked both by index and by GUID: a slot click comes back through
 * OnFellowClick, which highlights the slot, records the fellow and fires the static delFellowClick
 * so other panels can refresh. The top-level and nested TabControllers are wired to the WillChange
 * callbacks, which refuse a tab when the player's level or a config switch forbids it, and to the
 * Change callbacks, which show or hide the fellow list and pick default sub-tabs. Red-point hints
 * are recomputed once a second and after each selection.
 */
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.Item;
using Games.Table;
using GameTable = Games.Table;
using UnityEngine;

public class PetController : MonoBehaviour
{
    public PetBaseItem m_PetBaseItem;
    public UIGrid m_FellowGrid;
    public GameObject m_FellowList;
    public TabController m_TabController;
    public TabController m_BaseTabController;
    public TabController m_TrainTabController;
    public TabController m_PictureTabController;
    public TabController m_IllsionTabController;
    public UIScrollView m_FellowListScrollView;

    public GameObject m_Explain;
    public UILabel m_ExplainTitle;
    public UILabel m_ExplainContent;

    public GameObject m_FellowBaseCommon;

    public GameObject m_BaseTabTishi;
	public GameObject m_TrainTabTishi;
	public GameObject m_PictureTabTishi;

    public GameObject m_BaseTabPointTishi;
	public GameObject m_TrainTabKissTishi;
	public GameObject m_PictureTabItemTishi;
    private List<PetBaseItem> m_PetBaseItemObjects = new List<PetBaseItem>();

   
    // Tab 页签
    public enum TABPAGE
    {
        BASE = 0,
        TRAIN = 1,
        PICTURE = 2,
        STAR = 3,
        POINT = 4,
        SKILL = 5,
        ONLYTRAIN = 6,
        KISS = 7,
        ILLUSION_FELLOW = 8,
        ILLUSION_ITEM = 9,
        INHERIT = 10,
    };

    /// <summary>
    /// Callers set this before OpenUIWithTab, and OnOpenPetUI reads it once the window has loaded.
    /// Nothing here resets it, so the last value carries over to later opens.
    /// </summary>
    public static TABPAGE s_tabpage = TABPAGE.BASE;

    public static void OpenUIWithTab()
    {
        // OnOpenPetUI is passed as the completion callback; it applies s_tabpage and s_selectguid
        // to the open window.
        UIManager.ShowUI(UIInfo.PetRoot, OnOpenPetUI);
    }

    /// <summary>
    /// ulong.MaxValue means no preselected fellow; OnOpenPetUI uses the value once and then resets
    /// it.
    /// </summary>
    public static ulong s_selectguid = ulong.MaxValue;

    // 自动打开界面
    public static void OnOpenPetUI(bool bSuccess, object param)
    {
        if (Instance() != null)
        {
            // Compound pages such as STAR, SKILL or KISS switch the top-level tab first and then
            // the nested controller belonging to that page, so the nested change happens on the
            // visible page.
            switch (s_tabpage)
            {
                case TABPAGE.BASE:
                    Instance().m_TabController.ChangeTab("tabPet01");
                    break;
                case TABPAGE.TRAIN:
                    Instance().m_TabController.ChangeTab("tabPet02");
                    break;
                case TABPAGE.PICTURE:
                    Instance().m_TabController.ChangeTab("tabPet03");
                    break;
                case TABPAGE.STAR:
                    {
                        Instance().m_TabController.ChangeTab("tabPet02");
                        Instance().m_TrainTabController.ChangeTab("ListButton02");
                    }
                    break;
                case TABPAGE.POINT:
                    {
                        Instance().m_TabController.ChangeTab("tabPet01");
                        Instance().m_BaseTabController.ChangeTab("ListButton04");
                    }
                    break;
                case TABPAGE.SKILL:
                    {
                        Instance().m_TabController.ChangeTab("tabPet01");
                        Instance().m_BaseTabController.ChangeTab("ListButton02");
                    }
                    break;
                case TABPAGE.ONLYTRAIN:
                    {
                        Instance().m_TabController.ChangeTab("tabPet02");
                        Instance().m_TrainTabController.ChangeTab("ListButton01");
                    }
                    break;
                case TABPAGE.KISS:
                    {
                        Instance().m_TabController.ChangeTab("tabPet02");
                        Instance().m_TrainTabController.ChangeTab("ListButton03");
                    }
                    break;
                case TABPAGE.ILLUSION_FELLOW:
                    {
                        Instance().m_TabController.ChangeTab("tabPet04");
                        Instance().m_IllsionTabController.ChangeTab("ListButton01");
                    }
                    break;
                case TABPAGE.ILLUSION_ITEM:
                    {
                        Instance().m_TabController.ChangeTab("tabPet04");
                        Instance().m_IllsionTabController.ChangeTab("ListButton02");
                    }
                    break;
                case TABPAGE.INHERIT:
                    {
                        Instance().m_TabController.ChangeTab("tabPet05");
                    }
                    break;
                default:
                    break;
            }

            // Copying the GUID and then rebuilding the list lets UpdateFellowList find and click
            // the matching slot. Resetting it afterwards stops a later open from selecting the
            // same fellow again.
            if (s_selectguid != ulong.MaxValue)
            {
                Instance().m_CurSelectGuid = s_selectguid;
                Instance().UpdateFellowList();
                s_selectguid = ulong.MaxValue;
            }
        }
    }

    public delegate void FellowClickDelegate();

    /// <summary>
    /// Static, so listeners can subscribe before the window exists. It is fired after every slot
    /// selection and again when the list ends up with no fellows.
    /// </summary>
    static public FellowClickDelegate delFellowClick;

    /// <summary>
    /// Set by OnFellowClick and cleared by UpdateFellowList when the index drops below zero;
    /// UpdateRedPoint reads it for the point hint.
    /// </summary>
    public Fellow m_CurSelectFellow = null;
    ///////////////////////////////////////////////////////////////////////////
    //单例相关
    ///////////////////////////////////////////////////////////////////////////
    static private PetController m_Instance;

    static public PetController Instance()
    {
        return m_Instance;
    }
    ///////////////////////////////////////////////////////////////////////////
    private int m_CurSelectIndex = 0;
    /// <summary>
    /// When the list is rebuilt the GUID takes priority: UpdateFellowList selects by GUID first and
    /// falls back to m_CurSelectIndex only if no valid slot matched.
    /// </summary>
    private ulong m_CurSelectGuid = ulong.MaxValue;

    void Awake()
    {
        // Set first, so that Instance() callers, including slot clicks and OnOpenPetUI, reach this
        // window.
        m_Instance = this;

        InitFellowList();
        m_TabController.delTabChanged = TabButtonChange;
        m_TabController.delTabWillChange = TabButtonWillChange;
        m_BaseTabController.delTabChanged = BaseTabButtonChange;
        m_BaseTabController.delTabWillChange = BaseTabButtonWillChange;
        m_TrainTabController.delTabWillChange = TrainTabButtonWillChange;
        m_IllsionTabController.delTabWillChange = IllusionTabButtonWillChange;
        m_IllsionTabController.delTabChanged = IllusionTabButtonChange;
        // Refreshes the hints every second, starting one second after Awake; OnDestroy cancels the
        // repeat along with clearing the singleton.
        InvokeRepeating("UpdateRedPoint", 1, 1);

    }

	void OnEnable()
    {
        // The list is rebuilt before UpdateRedPoint so the point hint reflects the reselected
        // fellow. UpdateMainTabPageButton then picks the starting tab and the visibility of the
        // gated tabs.
        UpdateFellowList();
        UpdateRedPoint();
        UpdateMainTabPageButton();
    }

    void OnDisable()
    {
        // The selection resets when the window is hidden. The next open therefore starts at the
        // first slot, unless s_selectguid preselects a fellow.
        m_CurSelectIndex = 0;
        m_CurSelectGuid = ulong.MaxValue;
    }

    void OnDestroy()
    {
        m_Instance = null;
        CancelInvoke("UpdateRedPoint");  
    }

    public void UpdateMainTabPageButton()
    {
        // With no fellows, TabButtonChange would refuse the base page and redirect anyway, so the
        // picture page is chosen directly.
        int num = GameManager.PlayerDataPool.FellowPack.GetFellowCount();
        if (num > 0)
        {
            m_TabController.ChangeTab("tabPet01");
        }
        else
        {
            m_TabController.ChangeTab("tabPet03");
        }
        // 重置FellowList
        m_FellowListScrollView.ResetPosition();
        
        // The inherit and illusion tabs are hidden first. They are shown again only when a main
        // player exists, the config switch is on and the player's level reaches the configured
        // minimum.
        TabButton tabButton3 = m_TabController.GetTabButton("tabPet05");
        if (tabButton3 != null)
        {
            tabButton3.gameObject.SetActive(false);
        }

        TabButton illusionButton = m_TabController.GetTabButton("tabPet04");
        if (illusionButton != null)
        {
            illusionButton.gameObject.SetActive(false);
        }

        if (ObjManager.MainPlayer != null)
        {
            int playerLevel = ObjManager.MainPlayer.Level;

            if (illusionButton != null)
            {
                if (GlobeVar._GameConfig.m_bOpenPetIllusion == false
                    || playerLevel < GlobeVar._GameConfig.m_iOpenPetIlluionLv)
                {
                    illusionButton.gameObject.SetActive(false);
                }
                else
                {
                    illusionButton.gameObject.SetActive(true);
                }
            }

            if (tabButton3 != null)
            {
                if (GlobeVar._GameConfig.m_IsOpenPetInherit == false
                    || playerLevel < GlobeVar._GameConfig.m_OpenPetInheritLevel)
                {
                    tabButton3.gameObject.SetActive(false);
                }
                else
                {
                    tabButton3.gameObject.SetActive(true);
                }
            }
        }

    }

    public void InitFellowList()
    {
        Utils.CleanGrid(m_FellowGrid.gameObject);
        // The grid holds 20 slots, created once; each clone is named from its index plus 1000, for
        // example 1000 for the first. UpdateFellowList later decides whether each slot is filled,
        // empty or locked.
        for (int i = 0; i < 20; ++i )
        {
            GameObject imageButtonObj = AssetManager.InstantiateObjToParent(m_PetBaseItem.gameObject, m_FellowGrid.gameObject.transform, (i + 1000).ToString());
            if ( imageButtonObj != null)
            {
                PetBaseItem petImageButton = imageButtonObj.GetComponent<PetBaseItem>();
                if ( petImageButton != null )
                {
                    petImageButton.Init_Empty();
                    m_PetBaseItemObjects.Add(petImageButton);
                } 
            }
        }
        m_FellowGrid.Reposition();
    }

    public void UpdateFellowList()
    {
        int num = GameManager.PlayerDataPool.FellowPack.GetFellowCount();
        // Clamp the index to the fellow count. With zero fellows it becomes -1, which the end of
        // this method treats as "no selection".
        if (m_CurSelectIndex >= num)
        {
            m_CurSelectIndex = num - 1;
        }
        // Stays true until a slot whose fellow matches the remembered GUID is clicked; after that
        // the index fallback below is skipped.
        bool click = true;
        List<Fellow> list = GameManager.PlayerDataPool.FellowPack.GetSortList();

        for (int i = 0; i < m_PetBaseItemObjects.Count; ++i)
        {
            PetBaseItem petImageButton = m_PetBaseItemObjects[i];
            if (petImageButton != null)
            {
                if (i < list.Count)
                {
                    Fellow fellow = list[i];
                    if (fellow != null && fellow.IsValid())
                    {
                        petImageButton.Init_Fellow(fellow);
                        petImageButton.SetTishi(fellow.IsAvailablePointForRedPoint());
                        if (m_CurSelectGuid == fellow.Guid)
                        {
                            // The click goes through PetBaseItem, which has no delegate here and
                            // so calls back into OnFellowClick to highlight the slot and fire
                            // delFellowClick.
                            petImageButton.OnFellowClick();
                            m_CurSelectIndex = i;
                            click = false;
                        }
                    }
                    else
                    {
                        petImageButton.Init_Empty();
                    }
                }
                else
                {
                    // Slots past the end of the sorted list are shown locked; clicking one leads
                    // to OnLockClick.
                    petImageButton.Init_Lock();
                }
            }
        }

        // Fallback: select by index instead. For example, after OnDisable set the index to 0, the
        // first slot is clicked if it holds a valid fellow.
        if (click)
        {
            for (int i = 0; i < m_PetBaseItemObjects.Count; ++i)
            {
                PetBaseItem petImageButton = m_PetBaseItemObjects[i];
                if (petImageButton != null && i < list.Count)
                {
                    Fellow fellow = list[i];
                    if (fellow != null && fellow.IsValid())
                    {
                        if (m_CurSelectIndex == i)
                        {
                            petImageButton.OnFellowClick();
                        }
                    }
                }
            }
        }//==click
        // A negative index means there are no fellows. No click happened to update the selection,
        // so the fellow is cleared and listeners are notified here.
        if (m_CurSelectIndex < 0)
        {
            m_CurSelectFellow = null;
            if (delFellowClick != null)
            {
                delFellowClick();
            }
        }//==m_CurSelectIndex
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.PetRoot);
    }

    /// <summary>
    /// Every slot's highlight is recomputed: slots whose GUID matches are chosen and all others
    /// cleared. delFellowClick fires even when no slot matched.
    /// </summary>
    public void OnFellowClick(Fellow fellow)
    {
        if (fellow == null)
        {
            return;
        }

        for (int i = 0; i < m_PetBaseItemObjects.Count; ++i )
        {
            PetBaseItem petImageButton = m_PetBaseItemObjects[i];
            if ( petImageButton != null )
            {
                if (petImageButton.GetFellowGuid() == fellow.Guid)
                {
                    petImageButton.SetChoose(true);
                    m_CurSelectIndex = i;
                    m_CurSelectGuid = fellow.Guid;
                    m_CurSelectFellow = fellow; 
                    // Recomputing the hints at this point keeps the point hint in step with the
                    // newly selected fellow.
                    UpdateRedPoint();
                }
                else
                {
                    petImageButton.SetChoose(false);
                }
            }
        }

        if (delFellowClick != null)
        {
            delFellowClick();
        }
    }

    public void OnLockClick()
    {
        // The container size both gates the unlock, capped at 20 to match the grid, and selects
        // the cost row. The prompt is given size + 1, so a pack of size 8 passes 9.
        int size = GameManager.PlayerDataPool.FellowPack.ContainerSize;
        if (size >= 20)
        {
            Utils.CentreNotice(776);
            return;
        }
        Tab_FellowUnLockPack info = TableManager.GetFellowUnLockPackByID(size, 0);
        if (info != null)
        {
            string content = StrDictionary.GetClientDictionaryString("#{850}", size + 1, info.NeedYuanbao);
            // The cost is captured in the closure and is checked against the current balance only
            // when the player confirms.
            MessageBoxController.OpenOKCancelBox(content, string.Empty, delegate
                                                                             {
                                                                                 OnLockClickOK(info.NeedYuanbao);
                                                                             });
        }
    }

    public void OnLockClickOK(int needYuanbao)
    {

		// With too little currency the player gets a prompt that opens the shop's YUANBAO page and
		// no request is sent. Otherwise the unlock request goes to the server, and this method
		// changes no local state.
		if (GameManager.PlayerDataPool.GetMoney_YuanBao() < needYuanbao)
        {
            MessageBoxController.OpenOKCancelBox(3683, -1, delegate
            {
                ShoppingMallController.OpenShoppingMall((int)ShoppingMallController.Page.YUANBAO);
            });
        }
        else
        {
            CG_UNLOCK_FELLOW_PACK_PAK packet = new CG_UNLOCK_FELLOW_PACK_PAK();
            packet.SendPacket();
        }
    }

	///////////////////////////////////////////////////
	public void TabButtonChange(TabButton curButton)
	{
        // Pages 01 and 02 need at least one fellow. With none, a notice is shown and the
        // controller is switched to page 03, which runs this handler again for that page.
        int num = GameManager.PlayerDataPool.FellowPack.GetFellowCount();

        if (curButton.name == "tabPet01")
        {
            if (num <= 0)
            {
                Utils.CentreNotice("#{1952}");
                m_TabController.ChangeTab("tabPet03");
                return;
            }
            m_FellowList.gameObject.SetActive(true);
        }
        else if (curButton.name == "tabPet02")
        {
            if (num <= 0)
            {
                Utils.CentreNotice("#{1952}");
                m_TabController.ChangeTab("tabPet03");
                return ;
            }
            m_FellowList.gameObject.SetActive(true);
            // The three sub-tab switches run in order (kiss, then star, then skill), so the last
            // one whose config switch and level allow it ends up selected.
            if (ObjManager.MainPlayer != null)
            {
                if (GlobeVar._GameConfig.m_bOpenFellowKiss)
                {
                	if(ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_nOpenFellowKissLevel)
					{
						m_TrainTabController.ChangeTab("ListButton03");
					}
                }
                if (GlobeVar._GameConfig.m_bOpenFellowStar)
                {
					if(ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_nOpenFellowStarLevel)
					{
						m_TrainTabController.ChangeTab("ListButton02");
					}
                }
                if (GlobeVar._GameConfig.m_bOpenFellowSkill)
                {
					if(ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_nOpenFellowSkillLevel)
					{
						m_TrainTabController.ChangeTab("ListButton01");
					}
                }
            }
        }
        else if (curButton.name == "tabPet03")
        {
            // The picture page hides the fellow list, and it is the page used when the player has
            // no fellows.
            m_FellowList.gameObject.SetActive(false);
			m_PictureTabController.ChangeTab("ListButton01");
        }
        else if (curButton.name == "tabPet04")
        {
            m_FellowList.gameObject.SetActive(true);
            // Entering the illusion page always starts on its first sub-tab;
            // IllusionTabButtonChange then sets the material mode.
            m_IllsionTabController.ChangeTab("ListButton01");
        }
        else if (curButton.name == "tabPet05")
        {
            m_FellowList.gameObject.SetActive(true);
        }
	}
	
	public bool TabButtonWillChange(TabButton curButton)
	{
        if (curButton.name == "tabPet01")
        {
        }
        else if (curButton.name == "tabPet02" )
        {
            if (ObjManager.MainPlayer != null)
            {
				// Only the train page is gated here. With no main player the level check is
				// skipped and the change is allowed.
				if(ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_nOpenFellowTrainTabPageLevel)
				{
					Utils.CentreNotice(5642);
					return false;
				}
            }
        }
        else if (curButton.name == "tabPet03")
        {
        }

        return true;
	}
	
	///////////////////////////////////
	public void BaseTabButtonChange(TabButton curButton)
	{
        if ( curButton.name == "ListButton01")
        {
            m_FellowBaseCommon.gameObject.SetActive(true);
        }
        else if (curButton.name == "ListButton02")
        {
            m_FellowBaseCommon.gameObject.SetActive(true);
        }
        else if (curButton.name == "ListButton03")
        {
            m_FellowBaseCommon.gameObject.SetActive(true);
        }
        else if (curButton.name == "ListButton04")
        {
            // Of the four base sub-tabs, only the point sub-tab hides the shared base panel.
            m_FellowBaseCommon.gameObject.SetActive(false);
        }
	}

    public bool BaseTabButtonWillChange(TabButton curButton)
	{
		// The level is checked before the config switch, so a player below the level sees the
		// level notice even when the feature is switched off.
		if (curButton.name == "ListButton02")
        {
            if (ObjManager.MainPlayer != null )
			{
				if(ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_nOpenFellowSkillLevel)
				{
					Utils.CentreNotice(5640);
					return false;
				}
			}
            if (!GlobeVar._GameConfig.m_bOpenFellowSkill)
            {
                Utils.CentreNotice(4205);
                return false;
            }
        }
        else if (curButton.name == "ListButton03")
        {
            if (!GlobeVar._GameConfig.m_bOpenFellowFly)
            {
                Utils.CentreNotice(4205);
                return false;
            }
        }
        else if (curButton.name == "ListButton04")
        {
            if (!GlobeVar._GameConfig.m_bOpenFellowPoint)
            {
                Utils.CentreNotice(4205);
                return false;
            }
        }
        return true;
	}
 	
    public bool TrainTabButtonWillChange(TabButton curButton)
	{
        // Same pattern as the base sub-tabs: each train sub-tab checks the level first, then its
        // config switch.
        if (curButton.name == "ListButton01")
        {
			if (ObjManager.MainPlayer != null )
			{
				if(ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_nOpenFellowTrainLevel)
				{
					Utils.CentreNotice(5638);
					return false;
				}
			}
            if ( !GlobeVar._GameConfig.m_bOpenFellowTrain)
            {
                Utils.CentreNotice(4205);
                return false;
            }
        }
        else if (curButton.name == "ListButton02")
        {
			if (ObjManager.MainPlayer != null )
			{
				if(ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_nOpenFellowStarLevel)
				{
					Utils.CentreNotice(5639);
					return false;
				}
			}
            if (!GlobeVar._GameConfig.m_bOpenFellowStar)
            {
                Utils.CentreNotice(4205);
                return false;
            }
        }
        else if (curButton.name == "ListButton03")
        {
			if (ObjManager.MainPlayer != null )
			{
				if(ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_nOpenFellowKissLevel)
				{
					Utils.CentreNotice(5641);
					return false;
				}
			}
            if (!GlobeVar._GameConfig.m_bOpenFellowKiss)
            {
                Utils.CentreNotice(4205);
                return false;
            }
        }
        return true;
    }

    public bool IllusionTabButtonWillChange(TabButton curButton)
    {
        // Illusion sub-tabs are never refused; the fellow-count check happens after the change, in
        // IllusionTabButtonChange.
        return true;
    } 


    public void IllusionTabButtonChange(TabButton curButton)
    {
        // Both sub-tabs clear the chosen materials before setting the material type, so a choice
        // made in FELLOW mode is not carried into ITEM mode or the other way round.
        int num = GameManager.PlayerDataPool.FellowPack.GetFellowCount();

        if (curButton.name == "ListButton01")
        {
            if (num <= 0)
            {
                Utils.CentreNotice("#{1952}");
                m_TabController.ChangeTab("tabPet03");
                return;
            }
            if (PetWindow_IllusionCommon.Instance())
            {
                PetWindow_IllusionCommon.Instance().CleanMaterialItem();
                PetWindow_IllusionCommon.Instance().CurSelectMaterialType = PetWindow_IllusionCommon.MATERIAL_TYPE.FELLOW;
                PetWindow_IllusionCommon.Instance().m_IllusionDescLabel.text = StrDictionary.GetClientDictionaryString("#{8002}");
            }
        }
        else if (curButton.name == "ListButton02")
        {
            if (num <= 0)
            {
                Utils.CentreNotice("#{1952}");
                m_TabController.ChangeTab("tabPet03");
                return;
            }
            if (PetWindow_IllusionCommon.Instance())
            {
                PetWindow_IllusionCommon.Instance().CleanMaterialItem();
                PetWindow_IllusionCommon.Instance().CurSelectMaterialType = PetWindow_IllusionCommon.MATERIAL_TYPE.ITEM;
                PetWindow_IllusionCommon.Instance().m_IllusionDescLabel.text = StrDictionary.GetClientDictionaryString("#{8010}");
            }
        }
    }
    public void UpdateRedPoint()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        // All six hint objects must be assigned; if any is missing the method returns without
        // changing any of them.
        if (m_BaseTabTishi == null || m_TrainTabTishi == null || m_PictureTabTishi == null || m_BaseTabPointTishi == null || m_TrainTabKissTishi == null || m_PictureTabItemTishi == null)
        {
            return;
        }

        // Every hint is hidden first and then shown again by the independent checks below, so on
        // each run only the hints whose condition still holds stay visible.
        m_BaseTabTishi.SetActive(false);
        m_TrainTabTishi.SetActive(false);
        m_PictureTabTishi.SetActive(false);

        m_BaseTabPointTishi.SetActive(false);
        m_TrainTabKissTishi.SetActive(false);
        m_PictureTabItemTishi.SetActive(false);

        // The kiss hint needs the feature switched on, enough level, remaining uses, and at least
        // one fellow whose kiss is not yet full.
        if (GlobeVar._GameConfig.m_bOpenFellowKiss && ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_nOpenFellowKissLevel
            && GameManager.PlayerDataPool.FellowCloseItemLeftTimes > 0
            && GameManager.PlayerDataPool.FellowPack.GetUnFullKissFellowCount() > 0)
        {
           
            m_TrainTabTishi.SetActive(true);
            m_TrainTabKissTishi.SetActive(true);
        }
        // The point hint depends on the selected fellow, which is why OnFellowClick calls this
        // method after a selection.
        if (GlobeVar._GameConfig.m_bOpenFellowPoint && m_CurSelectFellow != null
            && m_CurSelectFellow.IsAvailablePointForRedPoint())
        {
            m_BaseTabTishi.SetActive(true);
            m_BaseTabPointTishi.SetActive(true);
        }
        if (GlobeVar._GameConfig.m_bOpenFellowPicture && GameManager.PlayerDataPool.FellowCatchItemLeftTimes > 0)
        {
            m_PictureTabTishi.SetActive(true);
            m_PictureTabItemTishi.SetActive(true); 
        }
    }
    public void ShowExplain(string title, string content)
	{
        // The title and content go to the shared help tip rather than to m_Explain; CloseExplain
        // only hides m_Explain.
        HelpTipsController.ShowTips(content, title, HelpTipsInfo.Big);
	}

	public void CloseExplain()
	{
		m_Explain.gameObject.SetActive(false);
	}
}
