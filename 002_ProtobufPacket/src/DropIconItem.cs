using UnityEngine;
using Games.Table;

/// <summary>
/// Icon of a picked-up item that flies from the middle of the screen into the bag button of the
/// chat frame; the frame plays the icons one after the other and is told when each lands.
/// </summary>
public class DropIconItem : MonoBehaviour
{
    public UISprite m_IconSprite;
    public TweenPosition m_FlyTween;

    private int m_nDropType = -1;

    public int DropType
    {
        get { return m_nDropType; }
    }

    public void Init(int nDropType, int nItemId)
    {
        m_nDropType = nDropType;
        Tab_CommonItem tabItem = TableManager.GetCommonItemByID(nItemId, 0);
        m_IconSprite.spriteName = (null != tabItem) ? tabItem.Icon : string.Empty;
        // Waits, shown in place, until the chat frame plays it.
        m_FlyTween.enabled = false;
        m_FlyTween.ResetToBeginning();
    }

    public void PlayAnim()
    {
        EventDelegate.Set(m_FlyTween.onFinished, OnAnimOver);
        m_FlyTween.ResetToBeginning();
        m_FlyTween.PlayForward();
    }

    void OnAnimOver()
    {
        gameObject.SetActive(false);
        if (null != ChatFrameController.Instance())
        {
            ChatFrameController.Instance().OnDropIconItemAnimOver();
        }
    }
}
