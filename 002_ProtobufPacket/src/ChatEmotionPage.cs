using UnityEngine;

/// <summary>
/// One drag page of emoticons; it lays out the buttons in the element grid of its DragPageItem,
/// small and big emoticons with different cell sizes.
/// </summary>
public class ChatEmotionPage : MonoBehaviour
{
    private bool m_bBigEmotion = false;

    public bool IsBigEmotion
    {
        get { return m_bBigEmotion; }
    }

    UIGrid GetElemGrid()
    {
        DragPageItem dragItem = GetComponent<DragPageItem>();
        return (null != dragItem) ? dragItem.m_ElemGrid : null;
    }

    public void Init(float cellWidth, float cellHeight, int maxPerLine, bool bBigEmotion)
    {
        m_bBigEmotion = bBigEmotion;
        UIGrid grid = GetElemGrid();
        if (null == grid)
        {
            return;
        }
        grid.cellWidth = cellWidth;
        grid.cellHeight = cellHeight;
        grid.maxPerLine = maxPerLine;
    }

    public void CleanElemGrid()
    {
        UIGrid grid = GetElemGrid();
        if (null != grid)
        {
            Utils.CleanGrid(grid.gameObject);
        }
    }
}
