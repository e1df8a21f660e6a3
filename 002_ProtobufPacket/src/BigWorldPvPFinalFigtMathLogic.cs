/*
 * Lists the final-round groups ten per page. OnEnable clears the grid, builds MAXITEM item
 * instances anew on each enable, hides them and opens page 1. UpdateCurPageInfo gives each visible
 * item its absolute group index in BigWorldPvPFinalLogic's RetInfo. The page buttons move the
 * current page between 1 and GetMaxPage.
 */
using UnityEngine;
using ProtobufPacket;


public class BigWorldPvPFinalFigtMathLogic : MonoBehaviour {
    public GameObject m_ResItemGameObj;
    public UIGrid m_Gird;
    public UILabel m_PageInfoLabel;
    public UIScrollView m_ScrollView;

    private const int MAXITEM = 10;
    /// <summary>
    /// Filled from the instantiated items, and a slot stays null when instantiation fails. Its
    /// length sets the page size.
    /// </summary>
    private BigWorldPvPFinalGroupItem[] m_ItemInfo = new BigWorldPvPFinalGroupItem[MAXITEM];

    private int m_nCurPage = 0;

    void OnEnable() {
        Utils.CleanGrid(m_Gird.gameObject);

        for (int iloop = 0; iloop < MAXITEM; iloop++) {
            // Items are named by their slot number, "0" to "9".
            GameObject newObj = AssetManager.InstantiateObjToParent(m_ResItemGameObj, m_Gird.transform, iloop.ToString());
            if (null != newObj) {
                m_ItemInfo[iloop] = newObj.GetComponent<BigWorldPvPFinalGroupItem>();
            }
        }
        CleanUp();

        m_nCurPage = 1;
        UpdateCurPageInfo();
    }

    int GetMaxPage() {
        if (GetEachPageNum() > 0 && UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null && UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo != null) {
            // The page count is the group count divided by the page size, rounded up: 23 groups
            // make 3 pages, the last holding 3 items, and no groups make 0.
            return Mathf.CeilToInt(UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemAGuid.Count * 1.0f / GetEachPageNum());
        }
        return 0;
    }

    int GetEachPageNum() {
        return m_ItemInfo.Length;
    }

    void UpdateCurPageInfo() {
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null && UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo != null) {
            // First absolute group index on the page; for example, page 2 starts at 10.
            int nIndex = (m_nCurPage - 1) * GetEachPageNum();

            for (int iloop = 0; iloop < m_ItemInfo.Length; iloop++)
            {
                m_ItemInfo[iloop].gameObject.SetActive(false);
            }
            for (int iloop = 0; iloop < m_ItemInfo.Length; iloop++)
            {
                if (null == m_ItemInfo[iloop])
                {
                    continue;
                }

                int nCurIndex = iloop + nIndex;
                // Items past the last group stay hidden, so a short last page shows only its
                // remaining entries.
                if (nCurIndex < UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemAGuid.Count)
                {
                    m_ItemInfo[iloop].InitInfo(BigWorldPvPFinalGroupItem.SHOWTYPE.TYPE_FIGHT, nCurIndex);
                    m_ItemInfo[iloop].gameObject.SetActive(true);
                }
            }

            m_Gird.Reposition();

            m_ScrollView.DisableSpring();
            m_ScrollView.ResetPosition();
        }

        // Set even when no data exists, so after OnEnable the label then reads "1/0".
        m_PageInfoLabel.text = m_nCurPage + "/" + GetMaxPage();
    }

    void CleanUp()
    {
        for (int iloop = 0; iloop < m_ItemInfo.Length; iloop++) {
            if (null == m_ItemInfo[iloop]) {
                continue;
            }
            m_ItemInfo[iloop].gameObject.SetActive(false);
        }
        m_PageInfoLabel.text = string.Empty;
    }

    public void ClickLeftPage()
    {
        if (m_nCurPage > 1) {
            m_nCurPage--;
            UpdateCurPageInfo();
        }
    }

    public void ClickRightPage()
    {
        // GetMaxPage is re-read on each click, so the limit follows the current RetInfo.
        if (m_nCurPage < GetMaxPage())
        {
            m_nCurPage++;
            UpdateCurPageInfo();
        }
    }
}
