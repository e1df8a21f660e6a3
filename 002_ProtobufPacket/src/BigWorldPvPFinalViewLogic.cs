/*
 * Pages through the member list in BigWorldPvPFinalLogic's RetInfo (its MemAGuid list), ten rows
 * at a time. OnEnable empties the grid, builds MAXITEM row objects from m_ResItemGameObj, hides
 * them, sets page 1 and fills it. UpdateCurPageInfo turns m_nCurPage into a start index and gives
 * each visible row its absolute index, and the row draws its own data through InitInfo. The left
 * and right page handlers keep the page between 1 and GetMaxPage and refill after each step.
 */
using UnityEngine;

public class BigWorldPvPFinalViewLogic : UIControllerBase<BigWorldPvPFinalViewLogic>
{
    /// <summary>
    /// GetEachPageNum returns the array length, so this constant sets both how many rows are built
    /// and the page size used in the index math.
    /// </summary>
    const int MAXITEM = 10;     //每页显示的条目数
    public GameObject m_ResItemGameObj = null;
    public UIGrid m_Gird = null;
    public UILabel m_PageInfoLabel = null;              // 页数标签
    public UIScrollView m_ScrollView = null;
    private int m_nCurPage;
    /// <summary>
    /// A slot stays null if instantiation returns null; CleanUp and the fill loop in
    /// UpdateCurPageInfo skip such slots.
    /// </summary>
    private BigWorldPvPFinalGroupItem[] m_ItemInfo = new BigWorldPvPFinalGroupItem[MAXITEM];
    
    public int CurPage
    {
        get { return m_nCurPage; }
        set { m_nCurPage = value; }
    }

    #region Unity运行
    void Awake()
    {
        SetInstance(this);
    }

    void OnEnable()
    {
        Utils.CleanGrid(m_Gird.gameObject);

        for (int i = 0; i < MAXITEM; i++)
        {
            GameObject itemGameObj = AssetManager.InstantiateObjToParent(m_ResItemGameObj, m_Gird.transform, i.ToString());
            if (null != itemGameObj)
            {
                m_ItemInfo[i] = itemGameObj.GetComponent<BigWorldPvPFinalGroupItem>();
            }
        }

        // Hides the new rows and blanks the label before the first fill, so the rows stay hidden
        // if RetInfo is not there yet.
        CleanUp();

        m_nCurPage = 1;
        UpdateCurPageInfo(true);
    }
    #endregion

    int GetMaxPage()
    {
        if ((GetEachPageNum() > 0) && (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null) && (UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo!=null))
        {
            // Float division then rounding up: 23 entries at 10 per page gives 2.3, so 3 pages; 0
            // entries gives 0 pages.
            int nMax = Mathf.CeilToInt((float)(UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemAGuid.Count / (float)GetEachPageNum()));
            return nMax;
        }

        return 0;
    }

    int GetEachPageNum()
    {
        return m_ItemInfo.Length;
    }

    public void UpdateCurPageInfo(bool bNeedReposition)
    {
        if (null != UIControllerBase<BigWorldPvPFinalLogic>.Instance()&&UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo!=null)
        {
            // Page 3 gives nStart 20, so rows 0..9 map to entries 20..29, and only those below
            // Count are shown.
            int nStart = (m_nCurPage - 1) * GetEachPageNum();

            for (int i = 0; i < m_ItemInfo.Length; i++)
            {
                // Every row is hidden first, so rows past the end of the last page stay hidden.
                m_ItemInfo[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < m_ItemInfo.Length; i++)
			{
                if (m_ItemInfo[i] == null)
                    continue;

                int nIndex = i + nStart;
                if (nIndex < UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemAGuid.Count)
                {
                    m_ItemInfo[i].InitInfo(BigWorldPvPFinalGroupItem.SHOWTYPE.TYPE_VIEW, nIndex);
                    m_ItemInfo[i].gameObject.SetActive(true);
                }
			}

            // Paging passes true so the grid is re-laid out and the scroll view snaps back to its
            // start with no spring motion.
            if (bNeedReposition)
            {
                m_Gird.Reposition();
                m_ScrollView.DisableSpring();
                m_ScrollView.ResetPosition();
            }
        }
        // Set even without data; then it reads "1/0".
        m_PageInfoLabel.text = m_nCurPage.ToString() + "/" + GetMaxPage().ToString();
    }

    private void CleanUp()
    {
        for (int i = 0; i < m_ItemInfo.Length; i++)
        {
            if (m_ItemInfo[i] == null)
                continue;

            m_ItemInfo[i].gameObject.SetActive(false);
        }

        m_PageInfoLabel.text = string.Empty;
    }

    public void ClickLeftPage()
    {
        if (m_nCurPage > 1)
        {
            m_nCurPage--;
            UpdateCurPageInfo(true);
        }
    }

    public void ClickRightPage()
    {
        // With an empty list GetMaxPage is 0, so this check fails and the page stays at 1.
        if (m_nCurPage < GetMaxPage())
        {
            m_nCurPage++;
            UpdateCurPageInfo(true);
        }
    }
}
