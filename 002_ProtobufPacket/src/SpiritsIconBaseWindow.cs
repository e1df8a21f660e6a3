/*
 * Base for paged icon grids. A subclass supplies the item count and the page size used for
 * counting pages, and draws each slice in onShowPage. This class handles the arrows, the page dots
 * and which icon slots are visible. OnEnable calls onOnEnable first, then lays out the page
 * indicators and forces a redraw of the remembered page.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpiritsIconBaseWindow : MonoBehaviour
{
    public GameObject[] spiritsIcons;
    public GameObject[] objPageItems;
    public GameObject[] objPageItemSelected;

    public GameObject objLeftArrow;
    public GameObject objRightArrow;

    public Transform transPageGrid;

    /// <summary>
    /// Kept across disable and enable, so reopening shows the same page (the last page if that one
    /// is gone); OnEnable forces a redraw because the value did not change.
    /// </summary>
    protected int m_curPage;

    List<GameObject> listPageItem = new List<GameObject>();

    void OnEnable()
    {
        onOnEnable();

        objLeftArrow.SetActive(false);
        objRightArrow.SetActive(GetPageCount() > 1);
        
        // The dot row moves 19.3 left for each extra page: 3 pages place it at 77.2 - 38.6 = 38.6.
        transPageGrid.localPosition = new Vector3(77.2f - 19.3f * (GetPageCount() - 1), 0, 0);

        for (int i = objPageItems.Length - 1; i >= 0; i--)
        {
            // With no items every dot is hidden. Otherwise, each dot whose index is below the page
            // count is shown.
            objPageItems[i].gameObject.SetActive(
                            getItemCount() == 0 ? false : (i < GetPageCount()));
        }

        ShowPage(Mathf.Clamp(m_curPage, 0, GetPageCount() - 1), false);
    }

    protected void ShowPage(int pageNum, bool bIgnoreSamePage = true)
    {
        // Out-of-range pages are ignored, so the arrow handlers can pass m_curPage ± 1 without
        // checks. Passing bIgnoreSamePage false forces a redraw of the current page.
        if (pageNum >= GetPageCount() || pageNum < 0 || (bIgnoreSamePage && pageNum == m_curPage))
            return;

        m_curPage = pageNum;

        if (GetPageCount() > 1)
        {
            objRightArrow.SetActive(pageNum < GetPageCount() - 1);
            objLeftArrow.SetActive(pageNum > 0);
        }

        for (int i = 0; i < objPageItemSelected.Length; i++)
        {
            objPageItemSelected[i].gameObject.SetActive(i == pageNum);
        }

        // Page slices use the number of icon slots, not getPageMax. With 8 slots, page 2 covers
        // items 16 to 23, trimmed to the item count, and the slots past the end are hidden.
        int nStartIndex = pageNum * spiritsIcons.Length;
        int nEndIndex = nStartIndex + spiritsIcons.Length;
        int nCount = getItemCount();

        if (nEndIndex > nCount)
            nEndIndex = nCount;

        for (int i = 0; i < spiritsIcons.Length; i++)
        {
            int nIndex = nStartIndex + i;
            if (nIndex < nEndIndex)
            {
                spiritsIcons[i].gameObject.SetActive(true);
            }
            else
            {
                spiritsIcons[i].gameObject.SetActive(false);
            }
        }

        onShowPage(nStartIndex, nEndIndex);
    }

    int GetPageCount()
    {
        if (getPageMax() <= 0)
            return 1;

        // Ceiling division: 17 items at 8 per page give 16 / 8 + 1 = 3 pages. 0 items give -1 / 8
        // + 1 = 1, because integer division truncates toward zero.
        return (getItemCount() - 1) / getPageMax() + 1;
    }

    public void OnIconClick(int spiritsID)
    {
        onIconClick(spiritsID);
    }

    public void OnClickLeftArrow()
    {
        ShowPage(m_curPage - 1, true);
    }

    public void OnClickRightArrow()
    {
        ShowPage(m_curPage + 1, true);
    }

    public virtual void onOnEnable()
    {

    }

    public virtual int getItemCount()
    {
        return 0;
    }

    public virtual int getPageMax()
    {
        return 10;
    }

    public virtual void onIconClick(int spiritsID)
    {

    }

    public virtual void onShowPage(int startIndex, int endIndex)
    {
    }
}
