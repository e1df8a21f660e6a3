using UnityEngine;

/// <summary>
/// Long list shown with a few recycled rows (a UIWrapContent): each row that comes into view is
/// filled by the owner's callback with the index of the entry it stands for; rows past the end of
/// the list are hidden.
/// </summary>
public class ListWrapController : MonoBehaviour
{
    public delegate void OnUpdateItem(GameObject item, int index);

    public UIWrapContent m_WrapContent;
    public UIScrollView m_ScrollView;

    private int m_nCount = 0;
    private OnUpdateItem m_delUpdateItem = null;

    /// <summary>
    /// Lays the rows out from the first entry and fills them; bResetPosition also scrolls back to
    /// the top.
    /// </summary>
    public void InitList(int nCount, OnUpdateItem delUpdateItem, bool bResetPosition = false)
    {
        m_nCount = nCount;
        m_delUpdateItem = delUpdateItem;
        m_WrapContent.onInitializeItem = OnInitializeItem;
        if (bResetPosition && null != m_ScrollView)
        {
            m_ScrollView.ResetPosition();
        }
        bool bHorizontal = null != m_ScrollView && m_ScrollView.movement == UIScrollView.Movement.Horizontal;
        Transform root = m_WrapContent.transform;
        for (int i = 0; i < root.childCount; i++)
        {
            Transform child = root.GetChild(i);
            child.localPosition = bHorizontal ? new Vector3(i * m_WrapContent.itemSize, 0, 0) : new Vector3(0, -i * m_WrapContent.itemSize, 0);
            child.gameObject.SetActive(true);
            OnInitializeItem(child.gameObject, i, bHorizontal ? i : -i);
        }
    }

    /// <summary>
    /// realIndex counts rows from the first one, negative downwards in a vertical list.
    /// </summary>
    void OnInitializeItem(GameObject item, int wrapIndex, int realIndex)
    {
        int nIndex = Mathf.Abs(realIndex);
        bool bValid = nIndex < m_nCount;
        item.SetActive(bValid);
        if (bValid && null != m_delUpdateItem)
        {
            m_delUpdateItem(item, nIndex);
        }
    }
}
