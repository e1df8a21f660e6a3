/*
 * Browsing page of the love wall, which lists either male or female entries according to the
 * static m_OpenSex. Each enable takes the template row from LoveWallRootLogic and redraws page 0
 * from the cached list. It then asks LoveWallData for fresh data: type 4 with an empty filter on
 * the very first opening, and afterwards type 1 or 2 with a sex filter. Six rows show per page,
 * and the apply button either opens the apply panel or cancels the player's entry, depending on
 * LoveWallData.UserOnWall.
 */
using UnityEngine;
using Games.GlobeDefine;

public class LoveWallLook : MonoBehaviour 
{
	private const int SHOW_ITEM_NUM = 6;
	
    private static LoveWallLook m_Instance = null;
    public static LoveWallLook Instance()
    {
        return m_Instance;
    }
	
	//格子
    public UIGrid                 	m_ResultGrid;
	
	public LoveWallApply			m_ApplyPanel;
	
	public LoveWallCheck			m_CheckPanel;
	
	/// <summary>
	/// Static, so it keeps its value while the panel is closed. SetOpenSex must be called before
	/// the panel is enabled for Init to use it.
	/// </summary>
	private static SEXTYPE			m_OpenSex 				= SEXTYPE.MALE;
	
	private LoveWallItem 			m_Standard;
	
	public UILabel					m_ApplyButtonText;
	
	private int						m_CurPage;
	
    void OnEnable()
    {
        m_Instance = this;
		Init();
    }
	

    void OnDisable()
    {
        m_Instance = null;
    }
	
	public static void SetOpenSex(SEXTYPE sex)
	{
		m_OpenSex = sex;
	}
	
	private void Init()
	{		
		if(LoveWallRootLogic.Instance() != null)
			m_Standard = LoveWallRootLogic.Instance().m_StandardItem;
		else
			m_Standard = null;
		
		UpdateApplyButton();
		m_CurPage												= 0;
		// Draws whatever is already cached for the chosen sex before the request below is sent.
		UpdateResult();
		
		// The root's m_FirstOpen flag is cleared here, so only the first enable sends the
		// unfiltered type 4 request.
		if(LoveWallRootLogic.m_FirstOpen)
		{
			//更新爱情墙
			LoveWallData.LoverFilter mLoverFilter 	= new LoveWallData.LoverFilter();
			mLoverFilter.CleanUp();
			
			LoveWallData.AskForInfo(mLoverFilter, 4);
			
			LoveWallRootLogic.m_FirstOpen			= false;
		}
		else
		{
			LoveWallData.LoverFilter mLoverFilter 	= new LoveWallData.LoverFilter();
			mLoverFilter.CleanUp();
			mLoverFilter.m_Sex						= (int)m_OpenSex;
			int loveType 							= 1;
			// Female sends type 2; any other sex sends type 1.
			if(m_OpenSex == SEXTYPE.FEMALE)
			{
				loveType 							= 2;
			}
			LoveWallData.AskForInfo(mLoverFilter, loveType);
		}
		
		// The page is reset before UpdateResult as well, so that first drawing starts at page 0
		// like the counter.
		m_CurPage												= 0;
	}

    /// <summary>
    /// Acts as a toggle: a player not on the wall gets the apply panel, and a player already on it
    /// cancels their entry.
    /// </summary>
    public void OnClickApply()
    {
		if(!LoveWallData.UserOnWall)
		{
			m_ApplyPanel.gameObject.SetActive(true);
		}
		else
		{
			LoveWallData.CancelApply();
		}
    }
	
	//下一页按钮
	public void OnClickNextPage()
	{
        int needsize 						= (m_CurPage + 1) * SHOW_ITEM_NUM;
		
		int opensize						= 0;
		// Any sex other than male pages through the female list, matching the choice in
		// UpdateResult.
		if(m_OpenSex == SEXTYPE.MALE)
			opensize 						= LoveWallData.UserLoveWallData_Male.m_Size;
		else
			opensize						= LoveWallData.UserLoveWallData_Female.m_Size;
		
		// With 13 entries, page 0 moves on (13 > 6), page 1 moves on (13 > 12) to show position 12
		// alone, and page 2 stays.
		if (opensize > needsize)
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
	
	/// <summary>
	/// The label follows LoveWallData.UserOnWall, so it has to be called again after that state
	/// changes.
	/// </summary>
	public void UpdateApplyButton()
	{
		if(LoveWallData.UserOnWall)
		{
			m_ApplyButtonText.text = StrDictionary.GetDicByID(3252);
		}
		else
		{
			m_ApplyButtonText.text = StrDictionary.GetDicByID(2796);
		}
	}
	
	//依据WallData里的数据刷新格子里的内容
    public void UpdateResult()
    {
		Utils.CleanGrid(m_ResultGrid.gameObject);

        // Page 1 reads positions 6 to 11 of the list for m_OpenSex. Positions of 60 or more are
        // skipped, and invalid entries leave their slot empty.
        int start = m_CurPage * SHOW_ITEM_NUM;
        for (int i = 0; i < SHOW_ITEM_NUM; i++ )
        {
            int pos = start + i;
            if (pos < 60)
            {
                LoveWallData.LoverInfo info;
				
				if(m_OpenSex == SEXTYPE.MALE)
				{
					info = LoveWallData.UserLoveWallData_Male.m_data[pos];
				}
				else
				{
					info = LoveWallData.UserLoveWallData_Female.m_data[pos];
				}
				
                if (info.IsValid())
                {
                    GameObject newone = AssetManager.InstantiateObjToParent(m_Standard.gameObject, m_ResultGrid.gameObject.transform, i.ToString());
                    if (newone != null && newone.GetComponent<LoveWallItem>() != null)
                    {
                        newone.GetComponent<LoveWallItem>().Init(info, m_CheckPanel);
                    }
                }
            }
        }
		
		m_ResultGrid.Reposition();
    }
}
