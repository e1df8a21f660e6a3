/*
 * Drives a looping NGUI wheel. InitWheel stores the item count, starting index, fill callback and
 * direction, disables the UIWrapContent, restores the panel and restacks the children through
 * ResetScroll, then turns wrapping back on 0.2 s later. While wrapping runs, each OnInitializeItem
 * call turns the wrap content's real index into a data index from 0 to count-1 and passes the item
 * to the fill callback. Centering events from UICenterOnChild reach onCenter only after at least
 * one item has been initialised.
 */
using UnityEngine;

public class CircleWheelController : MonoBehaviour
{
    public delegate void OnContenCenterCallback(GameObject centeredObject);
    public OnContenCenterCallback onCenter;
    public delegate void OnUpdateItem(GameObject item, int index);
    public OnUpdateItem m_delOnUpdateItem;
    private int m_DefaultIndex;
    private int m_ItemCount;

    private bool m_DirectionDown = true;
    public UIWrapContent m_WrapContent;
    /// <summary>
    /// Only Init assigns this, so an OnEnable that runs before the first ResetScroll cannot hook
    /// the centering callback.
    /// </summary>
    private UICenterOnChild m_CenterOnChild;
    private UIPanel m_UIPanel;
    private UIScrollView m_UIScrollView;
    private Transform m_Trans;
    /// <summary>
    /// Recorded on the first ResetScroll and restored on every later one, so each rebuild of the
    /// wheel starts from the same clip offset and panel position.
    /// </summary>
    private Vector2 _initPanelClipOffset;
    private Vector3 _initPanelLocalPos;
    /// <summary>
    /// Set by the first item initialisation, whether or not a fill callback exists;
    /// OnCentreCallBack drops centering events until then.
    /// </summary>
    private bool m_bInited;
    private bool m_bFirst = true;

    private void OnEnable()
    {
        if (m_CenterOnChild != null)
        {
            m_CenterOnChild.onCenter = new UICenterOnChild.OnCenterCallback(OnCentreCallBack);
        }
        if (m_WrapContent != null)
        {
            m_WrapContent.onInitializeItem = new UIWrapContent.OnInitializeItem(OnInitializeItem);
        }
    }

    private void OnDisable()
    {
        if (m_CenterOnChild != null)
        {
            m_CenterOnChild.onCenter = null;
        }
        if (m_WrapContent != null)
        {
            m_WrapContent.onInitializeItem = null;
        }
        // The scroll view is looked up here too, because Init may never have run before the
        // component is disabled.
        if (m_UIScrollView == null)
        {
            m_UIScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        }
        if (m_UIScrollView != null)
        {
            m_UIScrollView.DisableSpring();
        }
    }

    private void Init()
    {
        m_CenterOnChild = GetComponentInChildren<UICenterOnChild>();
        if (m_CenterOnChild != null)
        {
            m_CenterOnChild.onCenter = new UICenterOnChild.OnCenterCallback(OnCentreCallBack);
        }
        m_WrapContent.onInitializeItem = new UIWrapContent.OnInitializeItem(OnInitializeItem);
        m_UIPanel = NGUITools.FindInParents<UIPanel>(gameObject);
        m_UIScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        m_Trans = transform;
    }

    public void ResetScroll()
    {
        if (m_bFirst)
        {
            Init();
            if (m_UIPanel != null)
            {
                _initPanelClipOffset = m_UIPanel.clipOffset;
                _initPanelLocalPos = m_UIPanel.cachedTransform.localPosition;
            }
            m_bFirst = false;
        }
        if (m_UIPanel == null)
        {
            return;
        }
        if (m_Trans == null)
        {
            return;
        }
        m_UIPanel.clipOffset = _initPanelClipOffset;
        m_UIPanel.cachedTransform.localPosition = _initPanelLocalPos;
        int childCount = m_Trans.childCount;
        for (int i = 0; i < childCount; i++)
        {
            Transform child = m_Trans.GetChild(i);
            // Children are stacked downward one itemSize apart, with child 0 at y 0 and child 2 at
            // y -2 * itemSize.
            child.localPosition = new Vector3(child.localPosition.x, -m_WrapContent.itemSize * i, child.localPosition.z);
        }
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        if (m_delOnUpdateItem != null)
        {
            // A downward wheel negates the index before the offset is added. Example: count 5,
            // default 2, downward, real index 3 gives -3 + 2 = -1; C# gives -1 % 5 = -1, and
            // adding 5 gives data index 4. The modulo throws on a zero count, so the count must be
            // non-zero whenever a fill callback is set.
            realIndex *= ((!m_DirectionDown) ? 1 : -1);
            realIndex += m_DefaultIndex;
            realIndex %= m_ItemCount;
            if (realIndex < 0)
            {
                realIndex += m_ItemCount;
            }
            m_delOnUpdateItem(go, realIndex);
        }
        if (!m_bInited)
        {
            m_bInited = true;
        }
    }

    public void InitWheel(int itemcount, int defaultindex, OnUpdateItem delOnUpdateItem, bool bDownward = true)
    {
        m_ItemCount = itemcount;
        m_DefaultIndex = defaultindex;
        m_delOnUpdateItem = delOnUpdateItem;
        m_DirectionDown = bDownward;
        // OpenWrap, invoked by name 0.2 s later, is the only place that re-enables wrapping.
        m_WrapContent.enabled = false;
        ResetScroll();
        Invoke("OpenWrap", 0.2f);
    }

    private void OpenWrap()
    {
        m_WrapContent.enabled = true;
    }

    public void OnCentreCallBack(GameObject obj)
    {
        if (m_bInited && onCenter != null)
        {
            onCenter(obj);
        }
    }
}
