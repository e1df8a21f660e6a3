/*
 * Turns a drag on a page into a single page move. OnPress records the touch id and start position.
 * Once the same touch has travelled at least 10 units along an axis, OnDrag calls the parent
 * DragPageController's matching Move method and ignores the rest of the drag until release.
 * OnItemPress and OnItemDrag let other objects forward their NGUI events here.
 */
using UnityEngine;

// Item处理滑动

public class DragPageItem : MonoBehaviour
{
    private const float ValidDragDis = 10.0f;   // 有效滑动距离

    public UIGrid m_ElemGrid;  // 元素格
    /// <summary>
    /// Looked up in Awake and again on press if still missing; drags do nothing while it is null.
    /// </summary>
    private DragPageController m_Controller = null;

    private bool m_bMove = false;       // 是否移动
    private Vector2 m_PressPos = new Vector2( );   // 按下鼠标位置
    private int m_TouchId = -100;      // 当前触摸Id

    void Awake()
    {
        FindController();
    }

    void FindController()
    {
        m_Controller = NGUITools.FindInParents<DragPageController>(this.gameObject);
    }

    void OnPress(bool press)
    {
        if (m_Controller == null)
        {
            FindController();
        }

        if (press)
        {
            if (UICamera.currentTouch != null)
            {
                m_PressPos = UICamera.currentTouch.pos;
                m_TouchId = UICamera.currentTouchID;
            }
        }
        else
        {
            m_TouchId = -100;
            m_bMove = false;
        }
    }

    public void OnItemPress(bool press)
    {
        OnPress(press);
    }

    void OnDrag(Vector2 delta)
    {
        if (m_bMove)
        {
            return;
        }

        if (m_Controller == null)
        {
            return;
        }

        if (UICamera.currentTouch == null)
        {
            return;
        }

        if (UICamera.currentTouchID != m_TouchId)
        {
            return;
        }

        Vector2 moveDir = UICamera.currentTouch.pos;

        // The four checks are independent, so a diagonal drag can call a horizontal and a vertical
        // move together; the controller ignores the axis it does not use.
        if (moveDir.x - m_PressPos.x >= ValidDragDis)
        {
            m_Controller.MoveRight();
            m_bMove = true;
        }

        if (m_PressPos.x - moveDir.x >= ValidDragDis)
        {
            m_Controller.MoveLeft();
            m_bMove = true;
        }

        if (moveDir.y - m_PressPos.y >= ValidDragDis)
        {
            m_Controller.MoveUp();
            m_bMove = true;
        }

        if (m_PressPos.y - moveDir.y >= ValidDragDis)
        {
            m_Controller.MoveDown();
            m_bMove = true;
        }
    }

    public void OnItemDrag(Vector2 delta)
    {
        OnDrag(delta);
    }
}
