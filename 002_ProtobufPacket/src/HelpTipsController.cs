/*
 * Shows the help tips window through UIManager. ShowTips packs the text, title and size into a
 * TipsData and passes it to UIManager.ShowUI, whose callback OnShowTips writes them into the
 * labels and background of the instance that Awake registered.
 */
using UnityEngine;

/// <summary>
/// The help tips window: a title and a text, closed with its close button.
/// </summary>
public class HelpTipsController : MonoBehaviour
{
    public UILabel m_LabelTitle;
    public UILabel m_LabelContent;
    public UIWidget m_Background;

    private static HelpTipsController m_Instance = null;
    public static HelpTipsController Instance()
    {
        return m_Instance;
    }

    class TipsData
    {
        public string content;
        public string title;
        public HelpTipsInfo info;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        // Clears the static reference only while it still points at this object, so an instance
        // registered by a later Awake is not lost.
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    public static void ShowTips(string strContent, string strTitle = "", HelpTipsInfo info = null)
    {
        TipsData data = new TipsData();
        data.content = strContent ?? string.Empty;
        data.title = strTitle ?? string.Empty;
        // A null info falls back to Normal (480 by 320), so OnShowTips can read its width and
        // height without a null check.
        data.info = info ?? HelpTipsInfo.Normal;
        UIManager.ShowUI(UIInfo.HelpTips, OnShowTips, data);
    }

    static void OnShowTips(bool bSuccess, object param)
    {
        TipsData data = param as TipsData;
        if (!bSuccess || null == m_Instance || null == data)
        {
            return;
        }
        if (null != m_Instance.m_LabelTitle)
        {
            m_Instance.m_LabelTitle.text = data.title;
        }
        if (null != m_Instance.m_LabelContent)
        {
            m_Instance.m_LabelContent.text = data.content;
        }
        if (null != m_Instance.m_Background)
        {
            m_Instance.m_Background.width = data.info.width;
            m_Instance.m_Background.height = data.info.height;
        }
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.HelpTips);
    }
}
