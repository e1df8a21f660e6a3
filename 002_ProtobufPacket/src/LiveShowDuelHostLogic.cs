using UnityEngine;

/// <summary>
/// Host frame of a duel live-show room (UIInfo.LiveShowPKHostFrame). Its live instance tells the
/// scene change that the frame is open and must be closed.
/// </summary>
public class LiveShowDuelHostLogic : UIControllerBase<LiveShowDuelHostLogic>
{
    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.LiveShowPKHostFrame);
    }
}
