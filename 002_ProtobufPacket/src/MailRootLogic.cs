/*
 * Hosts the mail window's tabs and exposes the live instance through Instance(), which returns
 * null while the window is disabled. Callers set the static m_FirstOpenPage before enabling the
 * window. OnEnable opens that tab once and then resets the field to DEFAULT, so later openings do
 * not switch tabs.
 */
using UnityEngine;

public class MailRootLogic : MonoBehaviour 
{
    public enum MAIL_ROOT
    {
        DEFAULT = 0,
        READ_MAIL_VIEW = 1,
        WRITE_MAIL_VIEW,
    }

    public TabController m_Tab;
    public static MAIL_ROOT m_FirstOpenPage;

    static private MailRootLogic m_Instance = null;
    static public MailRootLogic Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        m_Instance = this;
        m_Tab.delTabChanged = new TabController.TabChangedDelegate(ChangePages);

        if (m_FirstOpenPage == MAIL_ROOT.READ_MAIL_VIEW)
        {
            OpenReadMail();
        }
        else if (m_FirstOpenPage == MAIL_ROOT.WRITE_MAIL_VIEW)
        {
            OpenWriteMail();
        }

        m_FirstOpenPage = MAIL_ROOT.DEFAULT;
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    public void ChangePages(TabButton button)
    {
        
    }

    public void OpenWriteMail()
    {
        m_Tab.ChangeTab("WriteMail");
    }

    public void OpenReadMail()
    {
        m_Tab.ChangeTab("ReadMail");
    }
}
