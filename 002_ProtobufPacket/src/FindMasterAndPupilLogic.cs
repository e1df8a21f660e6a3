/*
 * Filter groups are built from the MasterLableGroup table, and each group reports tag toggles back
 * to OnFilterValueChanged, which updates the chosen tag ids and redraws the list. The server's
 * candidates arrive through UpdateCurList, and ShowCurList rebuilds the grid from them, making an
 * item only for a candidate that carries every chosen tag. Selecting an item highlights it and
 * fills the menu panel. Every redraw drops the selection and hides that menu. The live window is
 * reached through a static getter that Awake sets and OnDestroy clears.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Table;

/// <summary>
/// Search page for a master or an apprentice in the master window: tag filters by group, the list
/// of candidates that carry every chosen tag, the menu and tag card of a candidate, and the
/// questions the player answers to describe himself.
/// </summary>
public class FindMasterAndPupilLogic : MonoBehaviour
{
    public enum ST_SEEMASTERROPUILTYPE
    {
        ST_SEE_MASTER = 0,      // 找师父
        ST_SEE_PUPIL = 1,       // 找徒弟
    }

    /// <summary>
    /// Static, so the chosen search direction outlives the window; ClearCurlist does not reset it.
    /// </summary>
    public static int CurSeeMasterPupilType = (int)ST_SEEMASTERROPUILTYPE.ST_SEE_MASTER;

    public UITable m_FilterRoot;
    public GameObject m_FilterGroupRes;         // MasterLbFilterGroupLogic
    public UIGrid m_ListRoot;
    public GameObject m_ListItemRes;            // FindMasterAndPupilItemLogic
    public MasterLbItemOption m_OptionPanel;
    public MasterPlayerLBTagInfo m_TagInfoPanel;
    public GameObject m_AnswerPanel;
    public UILabel m_QuestionLabel;

    private static FindMasterAndPupilLogic m_Instance = null;
    public static FindMasterAndPupilLogic GetFindMasterAndPupilLogicIns()
    {
        return m_Instance;
    }

    /// <summary>
    /// Chosen tag ids; OnFilterValueChanged never adds an id twice.
    /// </summary>
    private List<int> m_FilterIds = new List<int>();
    /// <summary>
    /// Holds the list passed to UpdateCurList itself, not a copy.
    /// </summary>
    private List<MasterLbItemData> m_CurList = new List<MasterLbItemData>();
    /// <summary>
    /// Set back to null whenever the grid is rebuilt, because CleanGrid removes the item it pointed
    /// to.
    /// </summary>
    private FindMasterAndPupilItemLogic m_CurSelectItem = null;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// Forgets the candidates and the chosen tags, and closes the menus.
    /// </summary>
    public void ClearCurlist()
    {
        m_CurList.Clear();
        m_FilterIds.Clear();
        m_CurSelectItem = null;
        Utils.CleanGrid(m_ListRoot.gameObject);
        SetOptionPanelShow(false);
        ShowMasterLbTagInfo(false);
        m_AnswerPanel.SetActive(false);
    }

    /// <summary>
    /// Builds one filter group per row of the MasterLableGroup table, then shows the candidates.
    /// </summary>
    public void InitFindInfo()
    {
        Utils.CleanGrid(m_FilterRoot.gameObject);
        int nIndex = 0;
        foreach (var pair in TableManager.GetMasterLableGroup())
        {
            // nIndex only advances when a group component is found, so the names run on without
            // gaps from "1000"; four-digit names sort the same as text and as numbers up to index
            // 8999.
            GameObject obj = AssetManager.InstantiateObjToParent(m_FilterGroupRes, m_FilterRoot.transform, (nIndex + 1000).ToString());
            MasterLbFilterGroupLogic group = (null != obj) ? obj.GetComponent<MasterLbFilterGroupLogic>() : null;
            if (null != group)
            {
                group.InitLbGroup(pair.Key, this);
                nIndex++;
            }
        }
        m_FilterRoot.Reposition();
        ShowCurList();
    }

    public void OnFilterValueChanged(bool bAdd, int lbId)
    {
        // Adding an id already chosen, or removing one that is not chosen, changes nothing, but
        // the list is still redrawn.
        if (bAdd && !m_FilterIds.Contains(lbId))
        {
            m_FilterIds.Add(lbId);
        }
        else if (!bAdd)
        {
            m_FilterIds.Remove(lbId);
        }
        ShowCurList();
    }

    bool IsMatchFilter(MasterLbItemData data)
    {
        // Every chosen tag must appear in the candidate's tags. With tags {3, 7} chosen, a
        // candidate with {7, 3, 9} matches and one with {3} does not. With no tags chosen, every
        // candidate matches.
        foreach (int lbId in m_FilterIds)
        {
            if (System.Array.IndexOf(data.m_MasterAndPupilLbs, lbId) < 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The candidates of the server's list (GC_MASTERPUPILLBLIST_RET), shown through the chosen tags.
    /// </summary>
    public void UpdateCurList(List<MasterLbItemData> list)
    {
        m_CurList = list;
        ShowCurList();
    }

    void ShowCurList()
    {
        Utils.CleanGrid(m_ListRoot.gameObject);
        m_CurSelectItem = null;
        SetOptionPanelShow(false);
        int nIndex = 0;
        foreach (MasterLbItemData data in m_CurList)
        {
            // Null entries in the server list are skipped and take no index.
            if (null == data || !IsMatchFilter(data))
            {
                continue;
            }
            GameObject obj = AssetManager.InstantiateObjToParent(m_ListItemRes, m_ListRoot.transform, (nIndex + 1000).ToString());
            FindMasterAndPupilItemLogic item = (null != obj) ? obj.GetComponent<FindMasterAndPupilItemLogic>() : null;
            if (null != item)
            {
                item.IntiItemInfo(data, this);
                nIndex++;
            }
        }
        m_ListRoot.Reposition();
    }

    public void SelectLbItem(FindMasterAndPupilItemLogic item)
    {
        // The previous item is unhighlighted first, so only one item shows as selected. Passing
        // null clears the selection and hides the menu.
        if (null != m_CurSelectItem)
        {
            m_CurSelectItem.SetItemSelected(false);
        }
        m_CurSelectItem = item;
        if (null == item)
        {
            SetOptionPanelShow(false);
            return;
        }
        item.SetItemSelected(true);
        m_OptionPanel.InitOptionPlayerInfo(item.GetItemDataInfo(), this);
        SetOptionPanelShow(true);
    }

    public void SetOptionPanelShow(bool bShow)
    {
        m_OptionPanel.gameObject.SetActive(bShow);
    }

    public void ShowMasterLbTagInfo(bool bShow)
    {
        m_TagInfoPanel.gameObject.SetActive(bShow);
    }

    public void InitMasterLbTagInfo(MasterLbItemData data)
    {
        // A null candidate leaves the tag card as it was.
        if (null == data)
        {
            return;
        }
        ShowMasterLbTagInfo(true);
        m_TagInfoPanel.InitLbTags(data, this);
    }

    /// <summary>
    /// Opens the questions the player answers to describe himself, one question with its answer
    /// tags per line.
    /// </summary>
    public void OnClickEditAnswer()
    {
        string strText = string.Empty;
        foreach (var pair in TableManager.GetMasterAndPupilQuestion())
        {
            // Only the first row under each question key is shown.
            Tab_MasterAndPupilQuestion question = pair.Value[0];
            strText += question.QuestionContent;
            for (int i = 0; i < question.getAnswerCount(); i++)
            {
                // An answer id with no row in the label table is left out without a gap marker.
                Tab_MasterAndPupilLable answer = TableManager.GetMasterAndPupilLableByID(question.GetAnswerbyIndex(i), 0);
                if (null != answer)
                {
                    strText += " " + answer.LbItemName;
                }
            }
            // Each question ends its own line, so the label shows one question per line.
            strText += "\n";
        }
        m_QuestionLabel.text = strText;
        m_AnswerPanel.SetActive(true);
    }

    public void OnClickCloseAnswer()
    {
        m_AnswerPanel.SetActive(false);
    }
}
