/*
 * Builds the searchable list of families from the cached family list, with one cloned row per
 * family, and handles selection, joining, searching, contacting a chief and showing recruitment
 * details. FamilyListItemLogic is the row. CreateItem clones a template under the grid and links
 * the clone back to the FamilyListLogic, and the row's clicks call back into that parent. On Start
 * the list asks the server for data only when the main player says it is needed; otherwise it
 * draws at once from cached data. One field holds the current selection, and the first row created
 * is selected on each rebuild.
 */
using UnityEngine;
using System.Collections.Generic;

public class FamilyListItemLogic : MonoBehaviour
{

	public GameObject					m_NormalJiBk = null;
	public GameObject					m_NormalOuBk = null;
	public UILabel						m_FamilyName = null;
	public UILabel						m_CurMemberNum = null;
	public UILabel						m_FamilyCombat = null;
	public GameObject					m_Recruit = null;
	public GameObject					m_Press = null;

	/// <summary>
	/// Set only through CreateItem; while it is null, the row's clicks do nothing.
	/// </summary>
	FamilyListLogic 					m_Parent = null;
	/// <summary>
	/// Starts as an empty preview and is replaced by the shared info object passed to
	/// InitFamilyListItem.
	/// </summary>
	FamilyPreviewInfo					m_FamilyInfo = new FamilyPreviewInfo();

	public FamilyPreviewInfo PreviewInfo
	{
		get
		{
			return m_FamilyInfo;
		}
	}
	// 创建子物体对象item  返回FamilyListItemLogic
	public static FamilyListItemLogic CreateItem(GameObject grid, GameObject resItem, string name, FamilyListLogic parent)
	{
		// A missing template, grid or parent returns null before anything is cloned.
		if (null == resItem || null == grid || null == parent)
		{
			return null;
		}

		// The clone is named with the given name, which the list passes as the row's number.
		GameObject clone = AssetManager.InstantiateObjToParent(resItem, grid.transform, name);
		if (clone != null)
		{
			FamilyListItemLogic comp = clone.GetComponent<FamilyListItemLogic>();
			if (null != comp)
			{
				comp.SetParent(parent);
			}
			// Returns null when the clone has no FamilyListItemLogic component.
			return comp;
		}
		return null;
	}

	// 隶属的队列
	private void SetParent(FamilyListLogic parent)
	{
		m_Parent = parent;
	}

	// 初始化item
	public void InitFamilyListItem(int nId, FamilyPreviewInfo info, bool isRecruit)
	{
		// The background is chosen from the row number before the data is shown.
		UpdateNomalBK(nId);
		m_FamilyInfo = info;
		m_FamilyName.text = info.FamilyName;
		m_CurMemberNum.text = StrDictionary.GetClientDictionaryString("#{2241}", info.FamilyCurMemberNum);
		m_FamilyCombat.text = StrDictionary.GetClientDictionaryString("#{2242}", info.FamilyCombatValue);
		m_Recruit.SetActive(isRecruit);
	}

	// 设置选中状态
	public void SetSelectState(bool bSelect)
	{
		if (bSelect)
		{
			m_Press.SetActive(true);
		}
		else
		{
			m_Press.SetActive(false);
		}

	}

	// 按下该按钮
	public void OnItemSelect()
	{
		if (null != m_Parent)
		{
			m_Parent.OnSelectItem(this);
		}
	}

	// 切换背景
	public void UpdateNomalBK(int pos)
	{
		// Rows alternate by number: the list starts at 1, so row 1 (odd) shows m_NormalJiBk and
		// row 2 (even) shows m_NormalOuBk. Either background may be absent and is then skipped.
		if (pos % 2 == 0)
		{
			if (m_NormalJiBk)
			{
				m_NormalJiBk.SetActive(false);
			}
			if (m_NormalOuBk)
			{
				m_NormalOuBk.SetActive(true);
			}
		}
		else
		{
			if (m_NormalJiBk)
			{
				m_NormalJiBk.SetActive(true);
			}
			if (m_NormalOuBk)
			{
				m_NormalOuBk.SetActive(false);
			}
		}
	}

	// 切换页面
	public void OnRecruitInfoClick()
	{
		if (null != m_Parent)
		{
			// Passes this row's stored preview to the parent, which fills and opens the
			// recruitment panel.
			m_Parent.OnRecruitInfoClick(m_FamilyInfo);
		}
	}
	
}

public class FamilyListLogic : MonoBehaviour
{
    public FamilyListItemLogic m_FamilyListItem;
    public UIGrid m_FamilyListGrid;
    private FamilyListItemLogic m_CurSelectFamilyListItem;

    /// <summary>
    /// Minimum gap in seconds between searches, compared against Time.time.
    /// </summary>
    private float m_fSearchFamilyCoolDown = 2f;
    private float m_fLastSearchFamilyTime = 0f;
    /// <summary>
    /// True while a non-empty search filter is shown. A later search with an empty box turns it off
    /// and shows the full list again.
    /// </summary>
    private bool m_bSearchState = false;

    private List<FamilyPreviewInfo> m_FamilyShowList = new List<FamilyPreviewInfo>();

    public GameObject								m_Panel = null;
    public UILabel									m_RecruitCombat = null;
    public UILabel									m_RecruitPro = null;	
    /// <summary>
    /// The chief's guid and name are cached here because OnSocialLoaded runs later, as a callback,
    /// and reads them then.
    /// </summary>
    private ulong                                   m_FamilyChiefGuid = ulong.MaxValue;
    private string                                  m_FamilyChiefName = string.Empty;
    public UIInput                                  m_FamilySearchInput = null;


    private static FamilyListLogic m_Instance = null;
    public static FamilyListLogic Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }
    void OnDestroy()
    {
        m_Instance = null;
    }

    void Start()
    {
        if (null != ObjManager.MainPlayer)
        {

            // Only the request is sent here; the list itself is drawn later by an
            // UpdateFamilyListData call from elsewhere.
            if (ObjManager.MainPlayer.NeedRequestFamilyList)
            {
                ObjManager.MainPlayer.ReqFamilyList();
            }
            else
            {
                UpdateFamilyListData(string.Empty);
            }
        }
    }

	// 刷新family列表
    public void UpdateFamilyListData(string szKey)
    {
		// 最近招募信息面版
		m_Panel.SetActive(false);

        // A missing row template is logged as an error; a missing grid just returns. In both cases
        // the recruitment panel has already been hidden.
        if (null == m_FamilyListItem)
        {
            LogModule.ErrorLog("can not load family list item");
            return;
        }
        if (null == m_FamilyListGrid)
        {
            return;
        }
        
        // Old rows and the old filtered list are cleared before rebuilding.
        Utils.CleanGrid(m_FamilyListGrid.gameObject);
        m_FamilyShowList.Clear();

        // Row numbers start at 1. They name the clones, choose the background parity and mark the
        // row that is selected by default.
        int nId = 1;

        foreach (FamilyPreviewInfo allFamilyInfo in GameManager.PlayerDataPool.familyList.FamilyInfoList)
        {
            // Entries with guid ulong.MaxValue are skipped. Names are matched by substring with a
            // case-sensitive ordinal comparison, and a null name counts as empty. An empty key
            // matches every name.
            if (allFamilyInfo.FamilyGuid != ulong.MaxValue && (allFamilyInfo.FamilyName ?? string.Empty).Contains(szKey))
            {
                m_FamilyShowList.Add(allFamilyInfo);
            }
        }
        foreach (FamilyPreviewInfo allFamilyInfo in m_FamilyShowList)
        {
            // The same filter runs again, so every entry gathered above passes it.
            if (allFamilyInfo.FamilyGuid != ulong.MaxValue && (allFamilyInfo.FamilyName ?? string.Empty).Contains(szKey))
            {
                FamilyListItemLogic fatemp = FamilyListItemLogic.CreateItem(m_FamilyListGrid.gameObject, m_FamilyListItem.gameObject, nId.ToString(), this);
                if (fatemp == null)
                {
                    // A failed clone skips that family without using up a row number.
                    continue;
                }
                fatemp.InitFamilyListItem(nId, allFamilyInfo, allFamilyInfo.OpenRecuit);

                // 第一个item 默认选中
                if (nId == 1)
                {
                    // The first row created becomes the selection. If the previous selection is
                    // set, OnSelectItem deselects it first.
                    OnSelectItem(fatemp);
                }
                nId++;
            }
        }
        int nNum = m_FamilyShowList.Count;
        // The no-result notice appears only for a non-empty key. An empty list with no key shows
        // nothing.
        if (szKey.Length > 0 && m_FamilyShowList.Count == 0)
        {
            Utils.CentreNotice(3037, false);
        }
        // The grid lays out the new rows on its next update rather than immediately.
        m_FamilyListGrid.repositionNow = true;
    }

    public void OnSelectItem(FamilyListItemLogic item)
    {
		
        // Clicking the row that is already selected clears the selection, so a second click
        // toggles it off.
        if (item == m_CurSelectFamilyListItem)
        {
            m_CurSelectFamilyListItem.SetSelectState(false);
            m_CurSelectFamilyListItem = null;
            return;
        }
        if (null != m_CurSelectFamilyListItem)
        {
            m_CurSelectFamilyListItem.SetSelectState(false);
        }

		// 主动选中时
        m_CurSelectFamilyListItem = item;
        item.SetSelectState(true);
       
    }

    public void OnClickJoinFamily()
    {
        if (null != ObjManager.MainPlayer)
        {
            if (null == m_CurSelectFamilyListItem)
            {
                // Joining needs a selected row; without one a notice is shown and no request is
                // sent.
                Utils.CentreNotice(2391, false);
                return;
            }
            FamilyPreviewInfo info = m_CurSelectFamilyListItem.PreviewInfo;
            // No join request is sent for a preview whose guid is ulong.MaxValue.
            if (info.FamilyGuid != ulong.MaxValue)
                ObjManager.MainPlayer.ReqJoinFamily(info.FamilyGuid);
        }
    }

    public void OnClickSearchFamilyBtn()
    {
        // Clicks inside the cooldown are ignored: with the last search at 10.0 s, a click at 11.5
        // s is 1.5 s later, which is under 2, so nothing happens.
        if (Time.time - m_fLastSearchFamilyTime < m_fSearchFamilyCoolDown)
        {
            return;
        }

        string szKey = m_FamilySearchInput.value;
        // When no search is active, an empty box shows a notice and returns without updating the
        // timestamp. When a search is active, an empty box leaves search mode and rebuilds the
        // full list.
        if (!m_bSearchState)
        {
            if (szKey.Length <= 0)
            {
                Utils.CentreNotice(3036, false);
                return;
            }
            m_bSearchState = true;
        }
        else
        {
            if (szKey.Length <= 0)
            {
                m_bSearchState = false;
            }
        }
        m_fLastSearchFamilyTime = Time.time;
        
        UpdateFamilyListData(szKey);
    }
    // 联系家族族长
    public void OnClickContactChiefBtn()
    {
        if (null == m_CurSelectFamilyListItem)
        {
            Utils.CentreNotice(1082, false);
            return;
        }
        // Cached for the callback from the asynchronous ShowUI.
        m_FamilyChiefGuid = m_CurSelectFamilyListItem.PreviewInfo.FamilyChiefGuid;
        m_FamilyChiefName = m_CurSelectFamilyListItem.PreviewInfo.FamilyChiefName;

        // The player cannot contact themselves when they lead the selected family.
        if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.GUID == m_FamilyChiefGuid)
        {
            Utils.CentreNotice("#{3602}", false);
            return;
        }

        UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded);
    }

    public void OnSocialLoaded(bool bSuccess, object param)
    {
        // If the social UI failed to load, the cached chief is not used.
        if (!bSuccess)
        {
            return;
        }   

        if (SocialRootController.Instance() != null)
        {
            SocialRootController.Instance().OpenRelation();
            // The relation entry mode and the target guid and name are set before
            // UpdateRelationPanel, so the panel opens a chat with the cached chief.
            SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;

            Relation friendInfo = new Relation();
            SocialRootController.RelationToFriend.Guid = m_FamilyChiefGuid;
            SocialRootController.RelationToFriend.Name = m_FamilyChiefName;
            SocialRootController.Instance().UpdateRelationPanel();
        }   
    }

    public void AutoJoinFamily()
    {
        if (ObjManager.MainPlayer != null)
        {
            // Sends the join request with ulong.MaxValue in place of a family guid, the same value
            // this code treats as no family elsewhere.
            ObjManager.MainPlayer.ReqJoinFamily(ulong.MaxValue);
        }
    }

    // 显示招募的详细信息
    public void OnRecruitInfoClick(FamilyPreviewInfo info)
    {
        m_RecruitCombat.text = string.Empty + info.RecuitCombatValue;
        // Each profession flag maps to index 0 to 4, or to -1, which gives an empty string. The
        // pieces are always joined with four spaces: with only QY and GW set, the result is name0,
        // two spaces, name2, then two trailing spaces.
        m_RecruitPro.text = GetProString(info.ProfessionQY ? 0 : -1) + " " + GetProString(info.ProfessionTY ? 1 : -1) + " " + GetProString(info.ProfessionGW ? 2 : -1) + " " + GetProString(info.ProfessionHH ? 3 : -1) + " " + GetProString(info.ProfessionFX ? 4 : -1);

        m_Panel.SetActive(true);
    }

    public string GetProString(int index)
    {
        // Indexes outside 0 to 4 fall through to default and return an empty string.
        string getStr = string.Empty;
        switch (index)
        {
            case 0:
                getStr += StrDictionary.GetDicByID(155);
                break;
            case 1:
                getStr += StrDictionary.GetDicByID(156);
                break;
            case 2:
                getStr += StrDictionary.GetDicByID(157);
                break;
            case 3:
                getStr += StrDictionary.GetDicByID(158);
                break;
            case 4:
                getStr += StrDictionary.GetDicByID(8045);
                break;
            default:
                break;
        }
        return getStr;
    }

    public void ClosePanelClick()
    {
        m_Panel.SetActive(false);
    }

}
