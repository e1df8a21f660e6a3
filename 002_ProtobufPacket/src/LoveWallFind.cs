/*
 * Search page of the love wall. Four popup lists pick sex, age band, profession and level band,
 * and the chosen items are turned into a LoverFilter request. Init fills each list from dictionary
 * text with a "free" item selected, resets paging and clears the result grid. OnClickSearch sends
 * the filter to LoveWallData.AskForInfo with request type 3. UpdateResult draws four entries at a
 * time from LoveWallData.UserLoveWallData_Search, cloning the template row held by
 * LoveWallRootLogic, and the page buttons move through that list.
 */
using UnityEngine;
using Games.GlobeDefine;

public class LoveWallFind : MonoBehaviour 
{
	/// <summary>
	/// Rows per page; paging and slot positions are multiples of this.
	/// </summary>
	private const int SHOW_ITEM_NUM = 4;
	
	/// <summary>
	/// One numbering runs across all four lists, so each popup item's data value is unique and the
	/// switches in OnClickSearch can tell them apart.
	/// </summary>
	public enum POPUP_LIST_ITEM
	{
	   	SEX_FREE                = 0,
	    SEX_MALE                = 1,
	    SEX_FEMALE              = 2,
	    AGE_FREE                = 3,
	    AGE_BEFORE18            = 4,
	    AGE_18TO21              = 5,
	    AGE_22TO25              = 6,
	    AGE_26TO29              = 7,
	    AGE_AFTER30             = 8,
	    PROFESSION_FREE     	= 9,
	    PROFESSION_QY           = 10,
	    PROFESSION_HH           = 11,
	    PROFESSION_GW           = 12,
	    PROFESSION_TY       	= 13,
		PROFESSION_FX			= 14,
	    LEVEL_FREE          	= 15,
	    LEVEL_BEFORE40      	= 16,
	    LEVEL_41TO60        	= 17,
	    LEVEL_61TO80        	= 18,
	    LEVEL_81TO100     		= 19,
	    LEVEL_AFTER101      	= 20
	}
	
	public UIGrid       	m_ResultGrid;
	
	public UIPopupList  	m_SexList;
	
	public UIPopupList  	m_AgeList;
	
	public UIPopupList  	m_ProfessionList;
	
	public UIPopupList  	m_LevelList;
	
	/// <summary>
	/// Template row taken from LoveWallRootLogic in Init; every result row is instantiated from it.
	/// </summary>
	private LoveWallItem 	m_Standard;
	
	/// <summary>
	/// Passed to each result row so that clicking a row opens this detail panel.
	/// </summary>
	public LoveWallCheck	m_CheckPanel;
	
	public UILabel m_SexLabel;
	public UILabel m_AgeLabel;
	public UILabel m_ProLabel;
	public UILabel m_LevLabel;
	
	/// <summary>
	/// Zero-based page index into the search results; reset by Init and by every search.
	/// </summary>
	private int m_CurPage;
	
	private static LoveWallFind m_Instance = null;
    public static LoveWallFind Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        m_Instance = this;
		Init();
    }

    void OnDisable()
    {
        m_Instance = null;
    }
	
	private void Init()
	{		
		if(LoveWallRootLogic.Instance() != null)
			m_Standard = LoveWallRootLogic.Instance().m_StandardItem;
		else
			m_Standard = null;
		
		m_CurPage = 0;
		Utils.CleanGrid(m_ResultGrid.gameObject);
		
		//0. 性别
		m_SexList.Clear();
		// Each item stores its enum value as popup data, which OnClickSearch reads back through
		// the list's data property.
		m_SexList.AddItem(StrDictionary.GetDicByID(1988), (int)POPUP_LIST_ITEM.SEX_FREE);
		m_SexList.AddItem(StrDictionary.GetDicByID(3255), (int)POPUP_LIST_ITEM.SEX_MALE);
		m_SexList.AddItem(StrDictionary.GetDicByID(3256), (int)POPUP_LIST_ITEM.SEX_FEMALE);
		
		// Selects the "free" entry by its display text, so the lists start with no restriction.
		m_SexList.value = StrDictionary.GetDicByID(1988);
		
		//1. 年龄
        m_AgeList.Clear();
		m_AgeList.AddItem(StrDictionary.GetDicByID(1988), (int)POPUP_LIST_ITEM.AGE_FREE);
		m_AgeList.AddItem(StrDictionary.GetDicByID(1989), (int)POPUP_LIST_ITEM.AGE_BEFORE18);
		m_AgeList.AddItem(StrDictionary.GetDicByID(1990), (int)POPUP_LIST_ITEM.AGE_18TO21);
		m_AgeList.AddItem(StrDictionary.GetDicByID(1991), (int)POPUP_LIST_ITEM.AGE_22TO25);
		m_AgeList.AddItem(StrDictionary.GetDicByID(1992), (int)POPUP_LIST_ITEM.AGE_26TO29);
		m_AgeList.AddItem(StrDictionary.GetDicByID(1993), (int)POPUP_LIST_ITEM.AGE_AFTER30);
		
		m_AgeList.value = StrDictionary.GetDicByID(1988);
		
		//2. 职业
        m_ProfessionList.Clear();
		m_ProfessionList.AddItem(StrDictionary.GetDicByID(1988), (int)POPUP_LIST_ITEM.PROFESSION_FREE);
		m_ProfessionList.AddItem(StrDictionary.GetDicByID(1999), (int)POPUP_LIST_ITEM.PROFESSION_QY);
		m_ProfessionList.AddItem(StrDictionary.GetDicByID(2000), (int)POPUP_LIST_ITEM.PROFESSION_HH);
		m_ProfessionList.AddItem(StrDictionary.GetDicByID(2001), (int)POPUP_LIST_ITEM.PROFESSION_GW);
		m_ProfessionList.AddItem(StrDictionary.GetDicByID(2002), (int)POPUP_LIST_ITEM.PROFESSION_TY);
		m_ProfessionList.AddItem(StrDictionary.GetDicByID(8045), (int)POPUP_LIST_ITEM.PROFESSION_FX);
		
        m_ProfessionList.value = StrDictionary.GetDicByID(1988);
		
		//3. 等级
        m_LevelList.Clear();
		m_LevelList.AddItem(StrDictionary.GetDicByID(1988), (int)POPUP_LIST_ITEM.LEVEL_FREE);
		m_LevelList.AddItem(StrDictionary.GetDicByID(1994), (int)POPUP_LIST_ITEM.LEVEL_BEFORE40);
		m_LevelList.AddItem(StrDictionary.GetDicByID(1995), (int)POPUP_LIST_ITEM.LEVEL_41TO60);
		m_LevelList.AddItem(StrDictionary.GetDicByID(1996), (int)POPUP_LIST_ITEM.LEVEL_61TO80);
		m_LevelList.AddItem(StrDictionary.GetDicByID(1997), (int)POPUP_LIST_ITEM.LEVEL_81TO100);
		m_LevelList.AddItem(StrDictionary.GetDicByID(1998), (int)POPUP_LIST_ITEM.LEVEL_AFTER101);
		
		m_LevelList.value = StrDictionary.GetDicByID(1988);
		
		// Copies the initial selections into the four labels beside the lists.
		OnChangePopupList();
		
	}
	
	/// <summary>
	/// Mirrors the current popup selections into their display labels.
	/// </summary>
	public void OnChangePopupList()
	{
		m_SexLabel.text = m_SexList.value;
		m_AgeLabel.text = m_AgeList.value;
		m_ProLabel.text = m_ProfessionList.value;
		m_LevLabel.text = m_LevelList.value;
	}
	
	//下一页按钮
	public void OnClickNextPage()
	{
        // Advances only if entries exist beyond the current page. With 9 results: page 0 needs
        // more than 4 and moves to page 1; page 1 needs more than 8 and moves to page 2, which
        // shows position 8 only; page 2 needs more than 12 and stays.
        int needsize = (m_CurPage + 1) * SHOW_ITEM_NUM;
		if (LoveWallData.UserLoveWallData_Search.m_Size > needsize)
        {
            m_CurPage++;
            UpdateResult();
        }
	}
	
	//上一页按钮
	public void OnClickPrePage()
	{
        if (m_CurPage > 0)
        {
            m_CurPage--;

            UpdateResult();
        }
	}
	
	//搜索按钮
	public void OnClickSearch()
	{
		// CleanUp sets the starting filter; every "free" selection matches no case below and
		// leaves its fields as CleanUp set them.
		LoveWallData.LoverFilter mLoverFilter 	= new LoveWallData.LoverFilter();
		mLoverFilter.CleanUp();
		
		int sexItemVal							= (int)m_SexList.data;
		int ageItemVal							= (int)m_AgeList.data;
		int professionItemVal					= (int)m_ProfessionList.data;
		int levelItemVal						= (int)m_LevelList.data;
		
		switch(sexItemVal)
		{
		case (int)POPUP_LIST_ITEM.SEX_MALE:
			mLoverFilter.m_Sex				= (int)SEXTYPE.MALE;
			break;
		case (int)POPUP_LIST_ITEM.SEX_FEMALE:
			mLoverFilter.m_Sex				= (int)SEXTYPE.FEMALE;
			break;
		}
		
		// Each band sends inclusive bounds. The open end of the lowest and highest bands is sent
		// as -1.
		switch(ageItemVal)
		{
		case (int)POPUP_LIST_ITEM.AGE_BEFORE18:
			mLoverFilter.m_MinAge			= -1;
			mLoverFilter.m_MaxAge			= 17;
			break;
		case (int)POPUP_LIST_ITEM.AGE_18TO21:
			mLoverFilter.m_MinAge			= 18;
			mLoverFilter.m_MaxAge			= 21;
			break;
		case (int)POPUP_LIST_ITEM.AGE_22TO25:
			mLoverFilter.m_MinAge			= 22;
			mLoverFilter.m_MaxAge			= 25;
			break;
		case (int)POPUP_LIST_ITEM.AGE_26TO29:
			mLoverFilter.m_MinAge			= 26;
			mLoverFilter.m_MaxAge			= 29;
			break;
		case (int)POPUP_LIST_ITEM.AGE_AFTER30:
			mLoverFilter.m_MinAge			= 30;
			mLoverFilter.m_MaxAge			= -1;
			break;
		}
		
		switch(levelItemVal)
		{
		case (int)POPUP_LIST_ITEM.LEVEL_BEFORE40:
			mLoverFilter.m_MinLevel			= -1;
			mLoverFilter.m_MaxLevel			= 40;
			break;
		case (int)POPUP_LIST_ITEM.LEVEL_41TO60:
			mLoverFilter.m_MinLevel			= 41;
			mLoverFilter.m_MaxLevel			= 60;
			break;
		case (int)POPUP_LIST_ITEM.LEVEL_61TO80:
			mLoverFilter.m_MinLevel			= 61;
			mLoverFilter.m_MaxLevel			= 80;
			break;
		case (int)POPUP_LIST_ITEM.LEVEL_81TO100:
			mLoverFilter.m_MinLevel			= 81;
			mLoverFilter.m_MaxLevel			= 100;
			break;
		case (int)POPUP_LIST_ITEM.LEVEL_AFTER101:
			mLoverFilter.m_MinLevel			= 101;
			mLoverFilter.m_MaxLevel			= -1;
			break;
		}
		
		// Popup order does not follow the numbers sent: the five professions map to 0, 3, 2, 1 and
		// 4 in list order.
		switch(professionItemVal)
		{
		case (int)POPUP_LIST_ITEM.PROFESSION_QY:
			mLoverFilter.m_Profession		= 0;
			break;
		case (int)POPUP_LIST_ITEM.PROFESSION_HH:
			mLoverFilter.m_Profession		= 3;
			break;
		case (int)POPUP_LIST_ITEM.PROFESSION_GW:
			mLoverFilter.m_Profession		= 2;
			break;
		case (int)POPUP_LIST_ITEM.PROFESSION_TY:
			mLoverFilter.m_Profession		= 1;
			break;
		case (int)POPUP_LIST_ITEM.PROFESSION_FX:
			mLoverFilter.m_Profession		= 4;
			break;		
		}
		
		// Resets to the first page for the new results; this method does not redraw the grid
		// itself.
		m_CurPage = 0;
		LoveWallData.AskForInfo(mLoverFilter, 3);
		
	}
	
	//依据LoveWallData.UserLoveWallData_Search里的数据刷新格子里的内容
    public void UpdateResult()
    {
		// Destroys the previous page's rows before new ones are built.
		Utils.CleanGrid(m_ResultGrid.gameObject);

        // Page 2 reads positions 8 to 11. Positions of 60 or more are skipped, and invalid entries
        // leave their slot empty.
        int start = m_CurPage * SHOW_ITEM_NUM;
        for (int i = 0; i < SHOW_ITEM_NUM; i++ )
        {
            int pos = start + i;
            if (pos < 60)
            {
                LoveWallData.LoverInfo info = LoveWallData.UserLoveWallData_Search.m_data[pos];
                if (info.IsValid())
                {
                    // Each clone is named by its slot index on the page, 0 to 3.
                    GameObject newone = AssetManager.InstantiateObjToParent(m_Standard.gameObject, m_ResultGrid.gameObject.transform, i.ToString());
                    if (newone != null && newone.GetComponent<LoveWallItem>() != null)
                    {
                        newone.GetComponent<LoveWallItem>().Init(info, m_CheckPanel);
                    }
                }
            }
        }
		
		// Lays out the new children after they are added.
		m_ResultGrid.Reposition();
    }
	
}
