/*
 * Builds and drives a tabbed chat side panel. Its tabs cover emoticons, send history, fellows,
 * items, equipment, titles and mounts. Each tab fills a UI grid by instantiating a prefab for
 * every entry taken from a sprite atlas or from player data, then repositions the grid. Switching
 * tabs rebuilds the chosen tab's grid and empties the others. While the window is enabled it is
 * the static instance and listens to pack and mount events, which rebuild their grids when fired.
 * OnDisable clears the instance and removes exactly the handlers OnEnable added.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Item;
using Games.Table;
using Games.Chat;

public class ChatFunctionWindow : MonoBehaviour 
{
    /// <summary>
    /// Number of small emoticon buttons placed on one drag page.
    /// </summary>
    private const int EmotionPerPage_Small = 35;
    /// <summary>
    /// Number of big emoticons shown on one drag page, counted in emoticons rather than sprites.
    /// </summary>
    private const int EmotionPerPage_Big = 18;
    /// <summary>
    /// Sprites that make up one big emoticon: the big loop strides by this and only the first name
    /// of each group becomes a button.
    /// </summary>
    private const int BigEmotionFrame = 3;
    
	public TabController m_TabController;

	public GameObject m_ChatEmotionPage;
	public GameObject m_ChatEmotionBtn;
    public UIGrid m_ChatEmotionPageGrid;
    public DragPageController m_EmotionDragPage;
    /// <summary>
    /// Page indicator sprites, one per emoticon page; index i is highlighted when the page named i
    /// is shown, and the row is hidden if there are more pages than sprites.
    /// </summary>
    public List<UISprite> m_EmotionPagePic; 
    public UIGrid m_EmotionPageGrid;

    public UITable m_ItemTable;
    public GameObject m_ChatInfoSendItem;

    public GameObject m_ItemLinkBtn;          
    public UIGrid m_ItemLinkGrid;
    public GameObject m_EquipLinkBtn;
    public UIGrid m_EquipLinkGrid;
    public GameObject m_FellowLinkBtn;
    public UIGrid m_FellowLinkGrid;
    public GameObject m_TitleLinkBtn;
    public UITable m_TitleLinkTable;
    public GameObject m_MountLinkBtn;
    public UIGrid m_MountLinkGrid;
    
	/// <summary>
	/// Set in OnEnable and cleared in OnDisable, so Instance() returns null whenever the window is
	/// not enabled.
	/// </summary>
	static ChatFunctionWindow m_Instance = null;
	
	//---------------------------------------------------------------------
    void OnEnable()
	{
		m_Instance = this;
		
		// Assigned with = rather than +=, so this replaces any handler already set on the tab
		// controller.
		m_TabController.delTabChanged = OnTabChange;
		m_TabController.ChangeTab("Button01-Emotion");

        // Page changes feed OnEmotionPageMoveOver, which parses the page object's name to move the
        // indicator highlight.
        m_EmotionDragPage.delOnMoveOver = OnEmotionPageMoveOver;
        m_EmotionDragPage.MoveEffect = false;

        // Equipment links are built from both the equip pack and the backpack, so InitEquipLinkBtn
        // listens to both change events. Every += here has a matching -= in OnDisable; without it
        // a disabled window would keep rebuilding its grids.
        PlayerData.delegateBackPackItemChanged += InitItemLinkBtn;
        PlayerData.delegateBackPackItemChanged += InitEquipLinkBtn;
        PlayerData.delegateEquipPackItemChanged += InitEquipLinkBtn;
        MountParam.delegateMountCollectChanged += this.InitMountLinkBtn;
	}
	
	void OnDisable()
	{
		m_Instance = null;

        PlayerData.delegateBackPackItemChanged -= InitItemLinkBtn;
        PlayerData.delegateBackPackItemChanged -= InitEquipLinkBtn;
        PlayerData.delegateEquipPackItemChanged -= InitEquipLinkBtn;
        MountParam.delegateMountCollectChanged -= this.InitMountLinkBtn;
	}

    public static ChatFunctionWindow Instance()
    {
        return m_Instance;
    }
    //---------------------------------------------------------------------
    private void OnTabChange(TabButton tab)
    {
        // Tab names are matched as literal strings, so they must equal the tab GameObject names;
        // an unmatched name builds nothing but still runs the cleanup below.
        if (tab.name == "Button01-Emotion")
        {
            this.InitChatEmotionBtn();
        }
        else if (tab.name == "Button02-SendHistory")
        {
            this.InitChatSendItemGrid();
        }
        else if (tab.name == "Button03-Fellow")
        {
            this.InitFellowLinkBtn();
        }
        else if( tab.name == "Button04-Item")
        {
            this.InitItemLinkBtn();
        }
        else if( tab.name == "Button05-Equipment")
        {
            this.InitEquipLinkBtn();
        }
        else if( tab.name == "Button06-Title")
        {
            this.InitTitleLinkBtn();
        }
        else if (tab.name == "Button07-ZuoQi")
        {
            this.InitMountLinkBtn();
        }        
        // Runs after the new tab is built and empties every grid except the highlighted tab's, so
        // only one tab's instantiated children stay alive.
        this.CleanOtherGrid();
    }
    //---------------------------------------------------------------------
    private void CleanOtherGrid()
    {
        // With no highlighted tab nothing is cleaned.
        if (m_TabController.GetHighlightTab() == null)
        {
            return;
        }

        if (m_TabController.GetHighlightTab().name != "Button01-Emotion")
        {
            Utils.CleanGrid(m_ChatEmotionPageGrid.gameObject);
        }

        if (m_TabController.GetHighlightTab().name != "Button02-SendHistory")
        {
            Utils.CleanGrid(m_ItemTable.gameObject);
        }

        if (m_TabController.GetHighlightTab().name != "Button03-Fellow")
        {
            Utils.CleanGrid(m_FellowLinkGrid.gameObject);
        }

        if (m_TabController.GetHighlightTab().name != "Button04-Item")
        {
            Utils.CleanGrid(m_ItemLinkGrid.gameObject);
        }

        if (m_TabController.GetHighlightTab().name != "Button05-Equipment")
        {
            Utils.CleanGrid(m_EquipLinkGrid.gameObject);
        }

        if (m_TabController.GetHighlightTab().name != "Button06-Title")
        {
            Utils.CleanGrid(m_TitleLinkTable.gameObject);
        }

        if (m_TabController.GetHighlightTab().name != "Button07-ZuoQi")
        {
            Utils.CleanGrid(m_MountLinkGrid.gameObject);
        }
    }
   //---------------------------------------------------------------------
    public void InitChatEmotionBtn()
    {		
        // The emoticon list comes from the atlas of the emotion button prefab's sprite; without a
        // sprite or atlas the method returns before touching the existing pages.
        UISprite ListEmotion = m_ChatEmotionBtn.GetComponent<UISprite>();

        if( ListEmotion == null || ListEmotion.atlas == null )
        {
            return;            
        }
        
        Utils.CleanGrid(m_ChatEmotionPageGrid.gameObject);
        
        List<string> EmotionIDSmall = new List<string>();
        List<string> EmotionIDBig = new List<string>();
        for( int i = 0;  i < ListEmotion.atlas.spriteList.Count;  i++ )
        {
            // Any sprite whose name contains "b_" anywhere counts as a big emoticon frame; all
            // others are small emoticons.
            if( !ListEmotion.atlas.spriteList[i].name.Contains( "b_" ) )
            {
                EmotionIDSmall.Add( ListEmotion.atlas.spriteList[i].name );
            }
            else
            {
                EmotionIDBig.Add( ListEmotion.atlas.spriteList[i].name );
            }
        }
        
        // Small pages are sized to hold as many emoticons as the loop below fills, 35 per page;
        // 71 small sprites give ceil(71/35) = 3 pages.
        int PageSmallCount = Mathf.CeilToInt( EmotionIDSmall.Count / (float)EmotionPerPage_Small );        
        // The sprite count is divided by the frame count with integer division first. For example,
        // 57 big sprites give 57/3 = 19 emoticons, and ceil(19/18) = 2 pages.
        int PageBigCount = Mathf.CeilToInt((EmotionIDBig.Count / BigEmotionFrame) / (float)EmotionPerPage_Big);

        int PageCount = 0;
        // Big emoticon pages are only counted, and later built, in contexts where IsShowBigEmotion
        // allows them.
        if( !this.IsShowBigEmotion() )
        {
            PageCount = PageSmallCount;
        }
        else
        {
            PageCount = PageSmallCount + PageBigCount;
        }

        if( PageCount > m_EmotionPagePic.Count )
        {
            m_EmotionPageGrid.gameObject.SetActive( false );
        }
        else
        {
            m_EmotionPageGrid.gameObject.SetActive( true );
            ////初始化表情分页
            for (int i = 0; i < m_EmotionPagePic.Count; i++)
            {
                // Every indicator is reset to the normal sprite and only the first PageCount are
                // shown; the first one is highlighted after all pages are built.
                m_EmotionPagePic[i].spriteName = "Button08Nor";
                m_EmotionPagePic[i].gameObject.SetActive(i < PageCount);
            }
        }
        m_EmotionPageGrid.Reposition();
         
        // Old pages are dropped before rebuilding. DragPageIndex counts only pages that were
        // actually added, so page names stay 0,1,2… with no gaps and line up with indicator
        // indices.
        m_EmotionDragPage.ClearPageItem();
        int DragPageIndex = 0;
        
        for( int Page = 0; Page < PageSmallCount; Page++ )
        {
            GameObject obj = AssetManager.InstantiateObjToParent(m_ChatEmotionPage, m_ChatEmotionPageGrid.transform, DragPageIndex.ToString() );
            // A page that fails any of these checks is skipped together with its emoticons, and
            // DragPageIndex does not advance.
            if (obj == null)
            {
                continue;
            }
            DragPageItem dragItem = obj.GetComponent<DragPageItem>();
            if (dragItem == null)
            {
                continue;
            }
            ChatEmotionPage emotionPage = obj.GetComponent<ChatEmotionPage>();
            if( emotionPage == null )
            {
                continue;
            }

            if( dragItem.m_ElemGrid == null )
            {
                continue;
            }
            
            m_EmotionDragPage.AddPageItem( obj.transform );
            DragPageIndex++;

            emotionPage.Init( 74f, 74f, 12, false );
            emotionPage.CleanElemGrid();

            // Page p covers sprite indices p*35 up to p*35+34, clipped to the list length; with 71
            // sprites page 2 holds only index 70.
            for (int ElemBtn = Page * EmotionPerPage_Small; ElemBtn < (Page + 1) * EmotionPerPage_Small && ElemBtn < EmotionIDSmall.Count; ElemBtn++)
			{
                GameObject objSub = AssetManager.InstantiateObjToParent(m_ChatEmotionBtn, dragItem.m_ElemGrid.transform, ElemBtn.ToString() );
                if (objSub == null) { continue; }
                ChatEmotionBtn BtnItem = objSub.GetComponent<ChatEmotionBtn>();
                if (BtnItem == null) { continue; }
                
				BtnItem.Init( EmotionIDSmall[ElemBtn] );				
			}

            dragItem.m_ElemGrid.Reposition();
        }
        //加载大表情
        if( this.IsShowBigEmotion() )
        {
            for (int Page = 0; Page < PageBigCount; Page++)
            {
                GameObject obj = AssetManager.InstantiateObjToParent(m_ChatEmotionPage, m_ChatEmotionPageGrid.transform, DragPageIndex.ToString());
                if (obj == null)
                {
                    continue;
                }
                DragPageItem dragItem = obj.GetComponent<DragPageItem>();
                if (dragItem == null)
                {
                    continue;
                }
                ChatEmotionPage emotionPage = obj.GetComponent<ChatEmotionPage>();
                if (emotionPage == null)
                {
                    continue;
                }

                if (dragItem.m_ElemGrid == null)
                {
                    continue;
                }

                m_EmotionDragPage.AddPageItem(obj.transform);
                DragPageIndex++;

                // Big pages pass true as the last Init argument where small pages pass false.
                emotionPage.Init(98f, 100f, 9, true);
                emotionPage.CleanElemGrid();

                // The index walks whole frame groups. Page 0 covers sprites 0..53 in steps of 3,
                // giving 18 buttons; page 1 starts at 54. Each button is initialised with the
                // first frame's name.
                for (int ElemBtn = Page * EmotionPerPage_Big * BigEmotionFrame; ElemBtn < (Page + 1) * EmotionPerPage_Big * BigEmotionFrame && ElemBtn < EmotionIDBig.Count; ElemBtn += BigEmotionFrame)
                {
                    GameObject objSub = AssetManager.InstantiateObjToParent(m_ChatEmotionBtn, dragItem.m_ElemGrid.transform, ElemBtn.ToString());
                    if (objSub == null) { continue; }
                    ChatEmotionBtn BtnItem = objSub.GetComponent<ChatEmotionBtn>();
                    if (BtnItem == null) { continue; }

                    BtnItem.Init(EmotionIDBig[ElemBtn]);
                }

                dragItem.m_ElemGrid.Reposition();
            }
        }

        m_ChatEmotionPageGrid.Reposition();

		//默认标志
        m_EmotionPagePic[0].spriteName = "Button08Pus";
	}		

    /// <summary>
    /// Checks run in priority order. An open social window or chat room always allows big
    /// emoticons. Otherwise an active loudspeaker send panel forbids them. Otherwise they are
    /// allowed only when a chat info controller exists and its channel is not "LoudSpeaker".
    /// </summary>
    private bool IsShowBigEmotion()
    {        
        if (this.IsPersonalChatShowBigEmotion())
        {
            return true;            
        }
        if (this.IsChatRoomShowBigEmotion())
        {
            return true;
        }
        //喇叭表情及频道
        if (LoudSpeakerWindow.Instance() != null && LoudSpeakerWindow.Instance().m_LoudSpeakerSend.activeSelf)
        {
            return false;
        }
        if (ChatInfoController.Instance() != null && ChatInfoController.Instance().GetCurChannelName() != "LoudSpeaker")
        {
            return true;
        }
        return false;
    }
    private bool IsPersonalChatShowBigEmotion()
    {
        // True whenever a SocialRootController instance exists; the controller's state is not
        // inspected.
        if (SocialRootController.Instance() != null)
        {
            return true;
        }
        return false;
    }
    private bool IsChatRoomShowBigEmotion()
    {
        if (ChatRoomChatController.Instance() != null)
        {
            return true;
        }
        return false;
    }
    private void OnEmotionPageMoveOver(GameObject newPage)
    {
        int pageIndex = 0;
        // Page objects are named by their drag index; a name that is not an integer leaves the
        // indicators unchanged.
        if (!int.TryParse(newPage.name, out pageIndex))
        {
            return;
        }

        for (int i = 0; i < m_EmotionPagePic.Count; i++)
        {
            // An index past the end of the list leaves every indicator in the normal state.
            m_EmotionPagePic[i].spriteName = (i == pageIndex ? "Button08Pus" : "Button08Nor");
        }
    }
    //-------------------------------------------------------------------------
    private void InitItemLinkBtn()
    {
        // Lists only valid, non-equipment backpack items. index counts created buttons, so button
        // names stay contiguous even when slots are skipped.
        Utils.CleanGrid(m_ItemLinkGrid.gameObject);

        int index = 0;
        for (int i = 0; i < GameManager.PlayerDataPool.BackPack.ContainerSize; i++)
        {
            Item item = GameManager.PlayerDataPool.BackPack.GetItem(i);
            if (item == null || !item.IsValid() || item.IsEquipMent() )
            {
                continue;
            }
            GameObject obj = AssetManager.InstantiateObjToParent(m_ItemLinkBtn, m_ItemLinkGrid.transform, index.ToString());
            if (obj == null)
            {
                continue;
            }
            KnapsackItem knapsackItem = obj.GetComponent<KnapsackItem>();
            if (knapsackItem == null)
            {
                continue;
            }

            // The stack count label is only shown for stacks larger than one.
            knapsackItem.Init_Item( item, OnItemLinkBtnClick, item.StackCount > 1, item.StackCount.ToString(), false, false, false );                
            index++;
        }

        m_ItemLinkGrid.Reposition();
    }
    //---------------------------------------------
    private void OnItemLinkBtnClick(Item item)
    {
        ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.LinkBtn);
    }
    //-------------------------------------------------------------------------
    private void InitEquipLinkBtn()
    {
        // Equipped items are listed first, then equipment still in the backpack. index carries
        // over between the two loops, so button names never repeat across them.
        Utils.CleanGrid(m_EquipLinkGrid.gameObject);

        int index = 0;
        for (int i = 0; i < GameManager.PlayerDataPool.EquipPack.ContainerSize; i++)
        {
            Item item = GameManager.PlayerDataPool.EquipPack.GetItem(i);
            if (item == null || !item.IsValid() || !item.IsEquipMent() )
            {
                continue;
            }
            GameObject obj = AssetManager.InstantiateObjToParent(m_EquipLinkBtn, m_EquipLinkGrid.transform, index.ToString());
            if (obj == null)
            {
                continue;
            }
            KnapsackItem knapsackItem = obj.GetComponent<KnapsackItem>();
            if (knapsackItem == null)
            {
                continue;
            }

            knapsackItem.Init_Item( item, OnEquipLinkBtnClick, item.StackCount > 1, item.StackCount.ToString(), false, false, false );                
            index++;
        }        

        for (int i = 0; i < GameManager.PlayerDataPool.BackPack.ContainerSize; i++)
        {
            Item item = GameManager.PlayerDataPool.BackPack.GetItem(i);
            if (item == null || !item.IsValid() || !item.IsEquipMent())
            {
                continue;
            }
            GameObject obj = AssetManager.InstantiateObjToParent(m_EquipLinkBtn, m_EquipLinkGrid.transform, index.ToString());
            if (obj == null)
            {
                continue;
            }
            KnapsackItem knapsackItem = obj.GetComponent<KnapsackItem>();
            if (knapsackItem == null)
            {
                continue;
            }

            knapsackItem.Init_Item( item, OnEquipLinkBtnClick, item.StackCount > 1, item.StackCount.ToString(), false, false, false );                
            index++;
        }

        m_EquipLinkGrid.Reposition();
    }

    private void OnEquipLinkBtnClick(Item item)
    {
        EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.LinkBtn, null);
    }//-------------------------------------------------------------------------

    private void InitTitleLinkBtn()
    {
        List<Tab_TitleType> allHeader = new List<Tab_TitleType>();

        // Only the first entry of each title type list is kept as that type's header; null or
        // empty lists are skipped.
        foreach (KeyValuePair<int, List<Tab_TitleType>> it in TableManager.GetTitleType())
        {
            if (it.Value == null || it.Value.Count <= 0)
            {
                continue;
            }

            allHeader.Add(it.Value[0]);
        }
        // Headers are ordered by TitleTypeCompare before buttons are created, so the table follows
        // that order.
        allHeader.Sort(new TitleTypeCompare());

        Utils.CleanGrid(m_TitleLinkTable.gameObject);
        for (int i = 0; i < allHeader.Count; i++)
        {
            // A result of -1 means the player has no title of this type, and no button is made.
            // Names use the header index i, so they can have gaps.
            int titleId = GameManager.PlayerDataPool.TitleInfo.GetTitleByType(allHeader[i].Id);
            if (titleId == -1)
            {
                continue;
            }

            GameObject obj = AssetManager.InstantiateObjToParent(m_TitleLinkBtn, m_TitleLinkTable.transform, i.ToString());
            if (obj == null)
            {
                continue;
            }
            TitleLinkBtn titleBtn = obj.GetComponent<TitleLinkBtn>();
            if (titleBtn == null)
            {
                continue;
            }

            titleBtn.Init( titleId );                
        }

        m_TitleLinkTable.Reposition();
    }

    //---------------------------------------------
    private void InitFellowLinkBtn()
    {
        // Fellows appear in the order GetSortList returns; invalid ones are skipped and buttons
        // are named by list position.
        List<Fellow> fellowList = GameManager.PlayerDataPool.FellowPack.GetSortList();
        for (int i = 0; i < fellowList.Count; i++)
        {
            if (!fellowList[i].IsValid())
            {
                continue;
            }

            GameObject obj = AssetManager.InstantiateObjToParent(m_FellowLinkBtn, m_FellowLinkGrid.transform, i.ToString());
            if (obj == null)
            {
                continue;
            }
            PetBaseItem fellowItem = obj.GetComponent<PetBaseItem>();
            if (fellowItem == null)
            {
                continue;
            }

            // Clicking a fellow button opens its tips in link-button mode through
            // OnFellowLinkBtnClick.
            fellowItem.Init_Fellow( fellowList[i], OnFellowLinkBtnClick );
        }

        m_FellowLinkGrid.Reposition();
    }
    //---------------------------------------------
    private void OnFellowLinkBtnClick(Fellow fellow)
    {
        PetTipsController.ShowFellowTips(fellow, PetTipsController.ShowType.LinkBtn);
    }
    //---------------------------
    private void InitMountLinkBtn()
    {
        Utils.CleanGrid(m_MountLinkGrid.gameObject);
        // Button names start at 1000 and increase only for mounts that produce a button.
        int index = 1000;
        int maxCount = GameManager.PlayerDataPool.m_objMountParam.MaxMountCollectCount;
        // Each collection slot index i is used directly as the mount id for the table lookup.
        // Slots not flagged as collected, or with no table row, are skipped.
        for (int i = 0; i < maxCount; ++i)
        {
            if (GameManager.PlayerDataPool.m_objMountParam.GetMountCollectFlag(i) == false)
            {
                continue;
            }
            Tab_MountBase tabMount = TableManager.GetMountBaseByID(i, 0);
            if (tabMount == null)
            {
                continue;
            }
            GameObject mountItem = AssetManager.InstantiateObjToParent(m_MountLinkBtn, m_MountLinkGrid.transform, index.ToString());
            if (mountItem == null)
            {
                continue;
            }
            ChatMountItem chatMountItem = mountItem.GetComponent<ChatMountItem>();
            if (chatMountItem == null)
            {
                continue;
            }

            chatMountItem.Init_ChatMountItem(i, tabMount.Atlas, tabMount.ICON);
            ++index;
        }
        m_MountLinkGrid.Reposition();        
    }
    //---------------------------------------------
    private void InitChatSendItemGrid()
    {
        Utils.CleanGrid(m_ItemTable.gameObject);

        List<ChatSendItem> chatSendHistoryList = GameManager.PlayerDataPool.ChatSendHistory.SendHistoryInfo;        
        // Walks the history list from its last entry to its first, so the last entry is added to
        // the table first. Each row is named by its original list index.
        for (int i = chatSendHistoryList.Count - 1; i >= 0; i--)
        {
            GameObject obj = AssetManager.InstantiateObjToParent(m_ChatInfoSendItem, m_ItemTable.transform, i.ToString() );
            if (obj == null)
            {
                continue;
            }
            ChatInfoSendItem sendItem = obj.GetComponent<ChatInfoSendItem>();
            if (sendItem == null)
            {
                continue;
            }

            sendItem.Init( chatSendHistoryList[i] );
        }

        m_ItemTable.Reposition();
    }

    public void UpdateChatSendItemGrid()
    {
        // The history grid is rebuilt only while its tab is highlighted; otherwise the call does
        // nothing.
        if(m_TabController.GetHighlightTab().name != "Button02-SendHistory" )
        {
            return;
        }

        InitChatSendItemGrid();
    }

    /// <summary>
    /// The delete request goes to exactly one receiver, in priority order. A chat room wins. Next
    /// comes the loudspeaker window if its send panel is active in the hierarchy. Then the chat
    /// info controller, and finally the relation controller.
    /// </summary>
    public void OnDelEmotionClick()
    {
        if (ChatRoomChatController.Instance() != null)
        {
            ChatRoomChatController.Instance().OnDelEmotionClick();
            return;
        }
        if (LoudSpeakerWindow.Instance() != null && LoudSpeakerWindow.Instance().m_LoudSpeakerSend.activeInHierarchy)
        {
            LoudSpeakerWindow.Instance().OnDelEmotionClick();
        }
        else if (ChatInfoController.Instance() != null)
        {
            ChatInfoController.Instance().OnDelEmotionClick();
        }
        else if (RelationController.Instance() != null)
        {
            RelationController.Instance().OnDelEmotionBtnClicked();
        }
    }
}
