/*
 * ShowMissionUI keeps the mission and NPC in static fields, so they are set even before the window
 * exists. It then either refreshes the open window or opens it, and OnEnable reads those fields
 * through UpdateDialog. Each button copies the mission id before OnClickClose resets it to -1,
 * then passes the copy to MissionManager.
 */
using UnityEngine;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;

/// <summary>
/// Mission dialog (UIInfo.Dialog): the NPC's words for a mission, with accept for a mission not
/// taken yet and commit for a taken one.
/// </summary>
public class DialogController : UIControllerBase<DialogController>
{
    public UILabel m_NpcNameLabel;
    public UILabel m_MisNameLabel;
    public UILabel m_DialogLabel;
    public GameObject m_AcceptBtn;
    public GameObject m_CommitBtn;

    private static int m_nMisID = -1;
    private static int m_nNpcDataID = -1;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        UpdateDialog();
    }

    /// <summary>
    /// nNpcDataID is the NPC who speaks, -1 for none.
    /// </summary>
    public static void ShowMissionUI(int nMisID, int nNpcDataID)
    {
        // An id missing from the table is ignored, so the window never opens on an unknown
        // mission.
        if (null == TableManager.GetMisDictionaryByID(nMisID, 0))
        {
            return;
        }
        m_nMisID = nMisID;
        m_nNpcDataID = nNpcDataID;
        // An already active window gets no new OnEnable, so it is refreshed directly.
        if (null != Instance() && Instance().gameObject.activeInHierarchy)
        {
            Instance().UpdateDialog();
        }
        else
        {
            UIManager.ShowUI(UIInfo.Dialog);
        }
    }

    void UpdateDialog()
    {
        Tab_MisDictionary misDic = TableManager.GetMisDictionaryByID(m_nMisID, 0);
        if (null == misDic)
        {
            return;
        }
        Tab_NpcAttr npcAttr = TableManager.GetNpcAttrByID(m_nNpcDataID, 0);
        // An NPC id of -1, or any id missing from the table, leaves the name empty.
        m_NpcNameLabel.text = (null != npcAttr) ? npcAttr.Name : string.Empty;
        m_MisNameLabel.text = misDic.Name;

        // Any state other than MISSTATE_NONE counts as taken, which selects the commit text and
        // button.
        bool bAccepted = MissionManager.GetMisState(m_nMisID) != MISSTATE.MISSTATE_NONE;
        string strDialog = string.Empty;
        int nCount = bAccepted ? misDic.getComitDescCount() : misDic.getAceptDescCount();
        for (int i = 0; i < nCount; i++)
        {
            string strLine = bAccepted ? misDic.GetComitDescbyIndex(i) : misDic.GetAceptDescbyIndex(i);
            if (!string.IsNullOrEmpty(strLine))
            {
                // Empty lines are skipped, and newlines go only between kept lines: "A", "", "B"
                // gives "A\nB".
                strDialog += (strDialog.Length > 0 ? "\n" : string.Empty) + strLine;
            }
        }
        m_DialogLabel.text = strDialog;
        m_AcceptBtn.SetActive(!bAccepted);
        m_CommitBtn.SetActive(bAccepted);
    }

    public void OnClickAccept()
    {
        // The id is copied first because OnClickClose sets m_nMisID to -1.
        int nMisID = m_nMisID;
        OnClickClose();
        MissionManager.MisAccept(nMisID);
    }

    public void OnClickCommit()
    {
        int nMisID = m_nMisID;
        OnClickClose();
        MissionManager.MisCommit(nMisID);
    }

    public void OnClickClose()
    {
        m_nMisID = -1;
        UIManager.CloseUI(UIInfo.Dialog);
    }
}
