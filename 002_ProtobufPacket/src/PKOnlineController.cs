using UnityEngine;

/// <summary>
/// Online PK window (UIInfo.PKOnline). When it was opened from the copy scene window it goes back
/// to that window on close; openers that are not the copy scene window clear the flag first.
/// </summary>
public class PKOnlineController : MonoBehaviour
{
    private static bool m_bReturnToCopySceneRoot = false;

    public static void SetReturnToCopySceneRoot(bool bReturn)
    {
        m_bReturnToCopySceneRoot = bReturn;
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.PKOnline);
        if (m_bReturnToCopySceneRoot)
        {
            m_bReturnToCopySceneRoot = false;
            UIManager.ShowUI(UIInfo.CopySceneRoot);
        }
    }
}
