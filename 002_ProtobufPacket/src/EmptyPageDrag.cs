/*
 * Lets drags on an empty area turn the assigned DragPageController's pages, using the same 10-unit
 * threshold as DragPageItem but with no once-per-press latch.
 */
using UnityEngine;

// 动态滑动控制器

public class EmptyPageDrag : MonoBehaviour
{
    private const float ValidDragDis = 10.0f;   // 有效滑动距离

    public DragPageController m_DragPage;  // 动态滑动控制

    private Vector2 m_PressPos = new Vector2( );   // 按下鼠标位置
    private int m_TouchId = -100;      // 当前触摸Id

    void OnPress(bool press)
    {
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
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (UICamera.currentTouch == null)
        {
            return;
        }

        if (UICamera.currentTouchID != m_TouchId)
        {
            return;
        }

        // Every drag event past the threshold calls the controller again. Animated moves ignore
        // calls while sliding, so a drag held past one finished slide can start another; in
        // non-animated mode, each event turns a page.
        Vector2 moveDir = UICamera.currentTouch.pos;

        if (moveDir.x - m_PressPos.x >= ValidDragDis)
        {
            m_DragPage.MoveRight();
        }

        if (m_PressPos.x - moveDir.x >= ValidDragDis)
        {
            m_DragPage.MoveLeft();
        }

        if (moveDir.y - m_PressPos.y >= ValidDragDis)
        {
            m_DragPage.MoveUp();
        }

        if (m_PressPos.y - moveDir.y >= ValidDragDis)
        {
            m_DragPage.MoveDown();
        }
    }
}
