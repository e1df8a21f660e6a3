/*
 * Moves a set of pages as a looping carousel along one axis. Pages come from AddPageItem or, on
 * the first animated move, from DragPageItem children. Page i sits (i - current) page sizes to the
 * right when horizontal, or (current - i) page sizes down when vertical, so the current page is at
 * the origin. An animated move first carries pages across the seam when the current page is at
 * either end. Update then slides every page at m_MoveSpeed per second until one page size is
 * covered, steps the index, and snaps all pages back to the layout. Without the effect, moves jump
 * straight through MoveToPage. delOnMoveStart receives the page being left, and delOnMoveOver
 * receives the new current page.
 */
using UnityEngine;
using System.Collections.Generic;

// 滑动Page控制器

public class DragPageController : MonoBehaviour
{
    public enum MoveType
    {
        Horizontal,          // 水平移动
        Vertical,            // 垂直移动
    }

    public delegate void OnMoveOver(GameObject curPage);
    public delegate void OnMoveStart(GameObject curPage);

    public MoveType m_MoveType;
    public float m_MoveSpeed = 500.0f;   // 移动速度
    /// <summary>
    /// Awake replaces this with the UIGrid cell width or height when a grid sits on the same
    /// object.
    /// </summary>
    public float m_PageSize = 550.0f;    // 每个page大小
    public OnMoveOver delOnMoveOver;  // 移动结束
    public OnMoveStart delOnMoveStart;   // 开始移动

    private List<Transform> m_ChildPages = new List<Transform>();
    private int m_CurIndex = 0;  // 滑动到第几个页
    private bool m_bPlay = false;  // 是否处于滑动期
    /// <summary>
    /// Distance covered by the running slide; the slide ends once this reaches m_PageSize.
    /// </summary>
    private float m_PlayDis = 0.0f;             // 已经滑动长度
    private Vector3 m_PlayDirection = new Vector3( );   // 滑动方向
    private bool m_MoveEffect = true;      // 是否使用滑动效果
    /// <summary>
    /// Cleared by the first animated move; after that, children are no longer collected
    /// automatically.
    /// </summary>
    private bool m_bFirst = true;

    public bool MoveEffect
    {
        set { m_MoveEffect = value; }
        get { return m_MoveEffect; }
    }

    void Awake()
    {
        UIGrid grid = GetComponent<UIGrid>();
        if (grid != null)
        {
            if (m_MoveType == MoveType.Horizontal)
            {
                m_PageSize = grid.cellWidth;
            }

            if (m_MoveType == MoveType.Vertical)
            {
                m_PageSize = grid.cellHeight;
            }
        }
    }

    void Update()
    {
        if (!m_bPlay)
        {
            return;
        }

        if (m_ChildPages.Count <= 0)
        {
            return;
        }

        // 移动
        m_PlayDis += m_MoveSpeed * Time.deltaTime;
        // Every page moves by the same amount each frame. The last frame can overshoot, but the
        // snap below puts each page back on the layout, and m_PlayDis is reset to zero.
        for (int i = 0; i < m_ChildPages.Count; i++)
        {
            m_ChildPages[i].localPosition += m_PlayDirection * m_MoveSpeed * Time.deltaTime;
        }

        // 判断是否已经完成
        if (m_PlayDis >= m_PageSize)
        {
            m_bPlay = false;
            m_PlayDis = 0.0f;

            // Right or down brings in the previous page, so the index steps back and wraps. With 3
            // pages, index 0 becomes -1 and then 2.
            if (m_PlayDirection == Vector3.right || m_PlayDirection == Vector3.down)
            {

                m_CurIndex--;
                if (m_CurIndex < 0)
                {
                    m_CurIndex += m_ChildPages.Count;
                }

                if (0 <= m_CurIndex && m_CurIndex < m_ChildPages.Count)
                {
                    m_ChildPages[m_CurIndex].localPosition = Vector3.zero;
                    for (int i = 0; i < m_ChildPages.Count; i++)
                    {
                        // The whole layout is rebuilt from the new index. Horizontally, with index
                        // 2 and size 550, pages 0, 1 and 2 land at x -1100, -550 and 0.
                        m_ChildPages[i].localPosition = m_MoveType == MoveType.Horizontal ? new Vector3((i - m_CurIndex) * m_PageSize, 0.0f, 0.0f) : new Vector3(0.0f, (m_CurIndex - i) * m_PageSize, 0.0f);
                    }

                    MoveOver();
                }
            }

            if (m_PlayDirection == Vector3.left || m_PlayDirection == Vector3.up)
            {
                // Left or up brings in the next page, so with 3 pages index 2 wraps to 0.
                m_CurIndex++;
                if (m_CurIndex >= m_ChildPages.Count)
                {
                    m_CurIndex -= m_ChildPages.Count;
                }

                if (0 <= m_CurIndex && m_CurIndex < m_ChildPages.Count)
                {
                    m_ChildPages[m_CurIndex].localPosition = Vector3.zero;
                    for (int i = 0; i < m_ChildPages.Count; i++)
                    {
                        m_ChildPages[i].localPosition = m_MoveType == MoveType.Horizontal ? new Vector3((i - m_CurIndex) * m_PageSize, 0.0f, 0.0f) : new Vector3(0.0f, (m_CurIndex - i) * m_PageSize, 0.0f);
                    }

                    MoveOver();
                }
            }
        }
    }

    // 滑动到某一页
    public void MoveToPage(int nPage)
    {
        // Only one wrap is applied, so pages from -Count to 2*Count-1 map into range. Any value
        // further out fails the check below: the pages stay where they are, delOnMoveOver is
        // skipped, and m_CurIndex keeps the out-of-range value. With no pages, nothing moves.
        m_CurIndex = nPage;
        if (m_CurIndex < 0)
        {
            m_CurIndex += m_ChildPages.Count;
        }
        if (m_CurIndex >= m_ChildPages.Count)
        {
            m_CurIndex -= m_ChildPages.Count;
        }

        if (0 <= m_CurIndex && m_CurIndex < m_ChildPages.Count)
        {
            m_ChildPages[m_CurIndex].localPosition = Vector3.zero;
            for (int i = 0; i < m_ChildPages.Count; i++)
            {
                m_ChildPages[i].localPosition = m_MoveType == MoveType.Horizontal ? new Vector3((i - m_CurIndex) * m_PageSize, 0.0f, 0.0f) : new Vector3(0.0f, (m_CurIndex - i) * m_PageSize, 0.0f);
            }
            MoveOver();
        }
    }

    // 左移一页
    public void MoveLeft()
    {
        // A horizontal carousel ignores up and down, and a vertical one ignores left and right.
        if (m_MoveType == MoveType.Vertical)
        {
            return;
        }

        PlayMove(Vector3.left);
    }

    // 右移一页
    public void MoveRight()
    {
        if (m_MoveType == MoveType.Vertical)
        {
            return;
        }

        PlayMove(Vector3.right);
    }

    public void MoveUp()
    {
        if (m_MoveType == MoveType.Horizontal)
        {
            return;
        }

        PlayMove(Vector3.up);
    }

    public void MoveDown()
    {
        if (m_MoveType == MoveType.Horizontal)
        {
            return;
        }

        PlayMove(Vector3.down);
    }

    // 添加Player
    public void AddPageItem(Transform page)
    {
        // Pages keep the order they were added in. Adding one repositions nothing until the next
        // move or MoveToPage.
        m_ChildPages.Add(page);
    }

    // 删除Player
    public void ClearPageItem()
    {
        m_ChildPages.Clear();
        m_CurIndex = 0;
    }

    // 根据item名字获取page
    public GameObject GetPageItem(string szName)
    {
        // Returns the first page whose name matches, or null if none does.
        for (int i = 0; i < m_ChildPages.Count; i++)
        {
            if (m_ChildPages[i].name == szName)
            {
                return m_ChildPages[i].gameObject;
            }
        }

        return null;
    }

    void PlayMove(Vector3 direction)
    {
        // Requests made while a slide is running are dropped, not queued.
        if (m_bPlay)
        {
            return;
        }

        // 使用滑动
        if (m_MoveEffect == true)
        {
            // Children are collected only while the list is empty and no animated move has
            // happened yet. Non-animated moves never collect them.
            if (m_bFirst && m_ChildPages.Count == 0)
            {
                // 查找pageItem
                DragPageItem[] items = GetComponentsInChildren<DragPageItem>();
                m_ChildPages.Clear();
                for (int i = 0; i < items.Length; i++)
                {
                    m_ChildPages.Add(items[i].transform);
                }
            }

            // 判断是否是只有两个page
            if (m_ChildPages.Count <= 1)
            {
                // With fewer than two pages there is nothing to slide to.
                return;
            }

            // At the first page, a right or down move needs the last page on the near side. Every
            // other page is shifted one full carousel length (Count * size) left, or up when
            // vertical. With 3 pages of 550, page 2 moves from x 1100 to -550.
            if (m_CurIndex == 0)
            {
                if (direction == Vector3.right || direction == Vector3.down)
                {
                    float nLen = m_ChildPages.Count * m_PageSize;
                    for (int i = 0; i < m_ChildPages.Count; i++)
                    {
                        if (i != m_CurIndex)
                        {
                            m_ChildPages[i].localPosition -= m_MoveType == MoveType.Horizontal ? new Vector3(nLen, 0.0f, 0.0f) : new Vector3(0.0f, -nLen, 0.0f);
                        }
                    }
                }
            }

            // At the last page, a left or up move needs the first page on the near side. The other
            // pages shift one carousel length right, or down when vertical. With 3 pages at index
            // 2, page 0 moves from x -1100 to 550.
            if (m_CurIndex == m_ChildPages.Count - 1)
            {
                if (direction == Vector3.left || direction == Vector3.up)
                {
                    float nLen = m_ChildPages.Count * m_PageSize;
                    for (int i = 0; i < m_ChildPages.Count; i++)
                    {
                        if (i != m_CurIndex)
                        {
                            m_ChildPages[i].localPosition += m_MoveType == MoveType.Horizontal ? new Vector3(nLen, 0.0f, 0.0f) : new Vector3(0.0f, -nLen, 0.0f);
                        }
                    }
                }
            }

            m_bPlay = true;
            m_PlayDirection = direction;
            m_bFirst = false;

            // The index changes only when Update finishes the slide, so this reports the page
            // being left.
            if (delOnMoveStart != null && 0 <= m_CurIndex && m_CurIndex < m_ChildPages.Count)
            {
                delOnMoveStart(m_ChildPages[m_CurIndex].gameObject);
            }
        }
        else
        {
            // Without the effect, left and up step to the next page and right and down to the
            // previous one at once, using MoveToPage's wrap.
            if (m_MoveType == MoveType.Horizontal)
            {
                if (direction == Vector3.left)
                {
                    MoveToPage(m_CurIndex + 1);
                }

                if (direction == Vector3.right)
                {
                    MoveToPage(m_CurIndex - 1);
                }
            }
            else
            {
                if (direction == Vector3.up)
                {
                    MoveToPage(m_CurIndex + 1);
                }

                if (direction == Vector3.down)
                {
                    MoveToPage(m_CurIndex - 1);
                }
            }
        }
    }

    void MoveOver()
    {
        // Reports the page now at the origin; nothing is reported when the index is out of range.
        if (delOnMoveOver != null && 0 <= m_CurIndex && m_CurIndex < m_ChildPages.Count)
        {
            delOnMoveOver(m_ChildPages[m_CurIndex].gameObject);
        }
    }
}
