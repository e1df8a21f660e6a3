/*
 * Holds two live-skill UI pieces. LiveSkillStuffItem shows one material slot: icon, name, quality
 * frame and an owned/needed count that turns red when short. TianGongController switches between a
 * collect page and a make page through a TabController. OpenTianGong stores the tab to open in the
 * static StartTabName before showing the root UI, and InitInfo consumes it once on enable. With a
 * collect type, the type travels as the ShowUI parameter to OpenCollect, which refreshes the
 * collect page with it.
 */
using UnityEngine;
using Games.GlobeDefine;


public class LiveSkillStuffItem : MonoBehaviour
{
	
	public UISprite		m_StufIcon;				//材料的图片
	public UILabel		m_StufName;				//材料的名字
	public UILabel		m_StufCount;			//当前材料的个数
	public UISprite		m_Quality;				//物品颜色
	
	private int mStufId;						//材料ID
	public int StufId
	{
		get
		{
			return mStufId;
		}
		set
		{
			mStufId = value;
		}
	}
	
	private int mCurCount;			//当前拥有个数
	public int CurCount
	{
		get
		{
			return mCurCount;
		}
		set
		{
			mCurCount = value;
		}
	}
	
	private int mNeedCount;			//需求个数
	public int NeedCount
	{
		get
		{
			return mNeedCount;
		}
		set
		{
			mNeedCount = value;
		}
	}
	
	//初始化信息
	public void InitStufItem(int id, int curcount, int needcount)
	{	
		// Icon, name and quality are set only when the table has the id. The count text and the
		// stored values are set either way.
		Games.Table.Tab_CommonItem itemtable = Games.Table.TableManager.GetCommonItemByID(id, 0);
		if( itemtable != null )
		{
			m_StufIcon.spriteName 			= itemtable.Icon;	
			m_StufName.text		  			= itemtable.Name; 
			
			Games.Item.Item item			= new Games.Item.Item();
			item.DataID						= id;
			
			m_Quality.spriteName			= item.GetColorStr();
		}
		
        // The "[ff0000]" prefix is colour markup in the label text: owning 3 of 5 shows a red
        // "3/5", while 5 of 5 shows a plain "5/5".
        if (curcount < needcount)
        {
            m_StufCount.text                         = "[ff0000]" + curcount.ToString() + "/" + needcount.ToString();
        }
        else
        {
            m_StufCount.text                         = curcount.ToString() + "/" + needcount.ToString();
        }
		StufId										= id;
		CurCount									= curcount;
		NeedCount									= needcount; 	
	}
	
	//更新当前个数信息
	public void UpCurCount(int count)
	{
		CurCount								= count;
		
        if (CurCount < NeedCount)
        {
            m_StufCount.text                         = "[ff0000]" + CurCount.ToString() + "/" + NeedCount.ToString();
        }
        else
        {
            m_StufCount.text                         = CurCount.ToString() + "/" + NeedCount.ToString();
        }
	}
	
	//展示tips
	public void ShowTips()
	{
		// An id of -1 shows no tooltip.
		if(-1 != StufId)
		{
			ItemTipsController.ShowItemTooltip(StufId, ItemTipsController.ShowType.Info);
		}
	}
}

public class TianGongController : MonoBehaviour {
	
	private static TianGongController m_Instance = null;
	
	public static TianGongController Instance()
	{
		return m_Instance;
	}
			
	public enum CUR_TAB_TYPE
	{
		CUR_TAB_INVALID				= -1,
		CUR_TAB_COLLECT 			= 0,		//采集
		CUR_TAB_MAKE						//制作
	}
	public TabController 				m_tabBtnController;		//策划设定的切换按钮
	public LiveSkillCollect				m_LiveSkillCollect;		//采集页
	public LiveSkillMake 				m_LiveSkillMake;		//制作页
	
	/// <summary>
	/// Starts on collect and is updated by both tab callbacks; it decides which page
	/// UpdateTabContent and UpdateInterfaceInfo act on.
	/// </summary>
	private TianGongController.CUR_TAB_TYPE 				m_curSelectedTab	= CUR_TAB_TYPE.CUR_TAB_COLLECT;//记录当前选中的标签类型
	
	/// <summary>
	/// Set by OpenTianGong before the UI is shown and cleared by InitInfo after use. Start runs
	/// once, after the first OnEnable, and puts back "tabCollect", so the next enable switches to
	/// collect unless OpenTianGong sets another name.
	/// </summary>
	public static string StartTabName					= "tabCollect";
	
	void Start()
	{
		StartTabName					= "tabCollect";
	}
	
	void OnEnable()
	{
		m_Instance						= this;
		
		InitInfo();
	}
	
	void OnDisable()
	{
		m_Instance						= null;		
	}
	
	public void InitInfo()
	{
		// Hooks the tab callbacks before ChangeTab, so the startup switch goes through
		// OnTabWillChange and OnTabChanged.
		m_tabBtnController.delTabChanged							= OnTabChanged;
		m_tabBtnController.delTabWillChange							= OnTabWillChange;
		
		if( StartTabName != string.Empty )
		{
			m_tabBtnController.ChangeTab(StartTabName);
			StartTabName					= string.Empty;
		}
	}	
		
	//标签页切换时
	public void OnTabChanged(TabButton tab)
	{		
		if(tab.name == "tabCollect")
		{
			m_curSelectedTab = TianGongController.CUR_TAB_TYPE.CUR_TAB_COLLECT;
		}
			else if(tab.name == "tabMake")
		{
			m_curSelectedTab = TianGongController.CUR_TAB_TYPE.CUR_TAB_MAKE;
		}
		
		UpdateTabContent();
	}
	
	public bool OnTabWillChange(TabButton tab)
	{	
		if(tab.name == "tabCollect")
		{				
			m_curSelectedTab = TianGongController.CUR_TAB_TYPE.CUR_TAB_COLLECT;
		}
		else if(tab.name == "tabMake")
		{
			// The make tab is refused below level 32: notice 4283 appears and returning false
			// keeps the current tab. With no main player the switch is allowed.
			if(ObjManager.MainPlayer!= null && ObjManager.MainPlayer.Level < 32 )
			{
				Utils.CentreNotice(4283, false);
				return false;
				
			}
			m_curSelectedTab = TianGongController.CUR_TAB_TYPE.CUR_TAB_MAKE;
		}
		
		UpdateTabContent();
		
		return true;
	}
	
	/// <summary>
	/// Hides the other page, initialises the selected page and then shows it. A missing page is
	/// logged and left hidden. The collect page receives cotype, which defaults to ECOLLECT_NONE.
	/// </summary>
	public void UpdateTabContent(Games.GlobeDefine.ECollectType cotype = Games.GlobeDefine.ECollectType.ECOLLECT_NONE)
	{
		switch(m_curSelectedTab)
		{
		case TianGongController.CUR_TAB_TYPE.CUR_TAB_COLLECT:			
			if(m_LiveSkillMake)
			{
				m_LiveSkillMake.gameObject.SetActive(false);		
			}
		
			if(m_LiveSkillCollect == null)
			{
				LogModule.ErrorLog("tiangong collect page empty");
				break;
			}
			
			m_LiveSkillCollect.InitInfo(cotype);
			
			m_LiveSkillCollect.gameObject.SetActive(true);
			break;			
		case TianGongController.CUR_TAB_TYPE.CUR_TAB_MAKE:
																				
			if(m_LiveSkillCollect)
			{
				m_LiveSkillCollect.gameObject.SetActive(false);		
			}
		
			if(m_LiveSkillMake == null)
			{
				LogModule.ErrorLog("tiangong make page empty");
				break;
			}
			
			m_LiveSkillMake.InitInfo();
			
			m_LiveSkillMake.gameObject.SetActive(true);
			break;
		default:
			break;
		}		
	}
		
	public void OnClickClooseWindow()
	{		
		UIManager.CloseUI(UIInfo.TianGongRoot);
	}
	
	//更新制作、收集界面信息
	public void UpdateInterfaceInfo()
	{
		switch(m_curSelectedTab)
		{
		case TianGongController.CUR_TAB_TYPE.CUR_TAB_COLLECT:			
			
			if(m_LiveSkillCollect != null)
			{
				m_LiveSkillCollect.UpdateCollectInfo();			
			}
			break;			
		case TianGongController.CUR_TAB_TYPE.CUR_TAB_MAKE:
		
			if(m_LiveSkillMake != null)
			{
				m_LiveSkillMake.UpdateMaketInfo();			
			}
			break;
		default:
			break;
		}		
	}
	
	//更新采集制作界面的活力值
	public void UpdateStamina()
	{
		if(m_LiveSkillMake != null)
		{
			m_LiveSkillMake.UpStamina();			
		}
		
		if(m_LiveSkillCollect != null)
		{
			m_LiveSkillCollect.UpStamina();			
		}
	}

	//更新材料信息
	public void UpdateStufInfo(Games.Item.Item stuf, int itemid)
	{
		if(m_LiveSkillMake != null)
		{
			m_LiveSkillMake.UpStufInfo(stuf, itemid);			
		}
	}

	public static void OpenTianGong(CUR_TAB_TYPE tabType, Games.GlobeDefine.ECollectType coType = Games.GlobeDefine.ECollectType.ECOLLECT_NONE)
	{					
		// Without a collect type, the tab name alone is stored. Other tab values leave
		// StartTabName as it was.
		if(coType == Games.GlobeDefine.ECollectType.ECOLLECT_NONE)
		{
			if(tabType == CUR_TAB_TYPE.CUR_TAB_COLLECT)
			{
				StartTabName			= "tabCollect";
			}
			else if(tabType == CUR_TAB_TYPE.CUR_TAB_MAKE)
			{
				StartTabName			= "tabMake";
			}
			
			UIManager.ShowUI(UIInfo.TianGongRoot);
		}
		else
		{
			// With a collect type, the collect tab is forced and the type is passed as an int
			// through the ShowUI parameter to OpenCollect.
			StartTabName			= "tabCollect";
			UIManager.ShowUI(UIInfo.TianGongRoot, OpenCollect, (int)coType);
		}
		
	}		
		
	public static void OpenCollect(bool bSuccess, object param)
	{		
		if(Instance() != null)
		{			
			int gtype					= -1;			
			// The parameter arrives as an object, so it is turned back into an int through its
			// text. If parsing fails, or the controller has no instance, nothing is refreshed.
			if(int.TryParse(param.ToString(), out gtype))
			{							
				Instance().UpdateTabContent((ECollectType)gtype);
			}
		}
	}
}
