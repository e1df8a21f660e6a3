using UnityEngine;
using System.Collections;

/// <summary>
/// Game notice shown from the server choose screen: the text is fetched from the CDN at
/// PlatformHelper.GetNoticePath() each time the window opens.
/// </summary>
public class NoticWindow : MonoBehaviour
{
    public UILabel m_NoticeLabel;

    /// <summary>
    /// True when the window was opened from the server choose screen, which is shown again on close.
    /// </summary>
    private static bool m_bBackToServerChoose = false;

    public static void OpenUI(bool bBackToServerChoose)
    {
        m_bBackToServerChoose = bBackToServerChoose;
        UIManager.ShowUI(UIInfo.NoticWindow);
    }

    void OnEnable()
    {
        m_NoticeLabel.text = string.Empty;
        StartCoroutine(LoadNotice());
    }

    IEnumerator LoadNotice()
    {
        string path = PlatformHelper.GetNoticePath();
        if (string.IsNullOrEmpty(path))
        {
            yield break;
        }
        WWW retWWW = null;
        yield return StartCoroutine(DownloadHelper.GetCDNWWW(path, (value) => { retWWW = value; }, 1));
        if (null != retWWW && string.IsNullOrEmpty(retWWW.error))
        {
            m_NoticeLabel.text = retWWW.text;
        }
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.NoticWindow);
        if (m_bBackToServerChoose && null != LoginController.Instance())
        {
            LoginController.Instance().ShowServerChoose();
        }
        m_bBackToServerChoose = false;
    }
}
