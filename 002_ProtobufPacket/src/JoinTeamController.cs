/*
 * Rebuilds the team's applicant list from GameManager.PlayerDataPool.TeamInfo each time the object
 * is enabled or UpdateTeamApplicant is called, adding one TeamApplicantItem row under the grid for
 * each applicant that is not null. The static instance is set in Awake and cleared in OnDestroy,
 * so callers get null when no controller exists.
 */
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// Join request list of the team window: one TeamApplicantItem per applicant of the team, and the
/// clear of the list.
/// </summary>
public class JoinTeamController : MonoBehaviour
{
    public UIGrid m_ApplicantGrid;
    public GameObject m_ApplicantItem;      // TeamApplicantItem
    public GameObject m_EmptyTips;

    private static JoinTeamController m_Instance = null;
    public static JoinTeamController Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        UpdateTeamApplicant();
    }

    public void UpdateTeamApplicant()
    {
        // Old rows are removed first, so repeated refreshes do not pile up rows.
        Utils.CleanGrid(m_ApplicantGrid.gameObject);
        int nCount = GameManager.PlayerDataPool.TeamInfo.GetTeamApplicantCount();
        for (int i = 0; i < nCount; i++)
        {
            TeamMember applicant = GameManager.PlayerDataPool.TeamInfo.GetTeamApplicant(i);
            if (null == applicant)
            {
                continue;
            }
            // Rows are named by index plus 1000; for example, applicant 0 becomes "1000".
            GameObject obj = AssetManager.InstantiateObjToParent(m_ApplicantItem, m_ApplicantGrid.transform, (i + 1000).ToString());
            if (null != obj && null != obj.GetComponent<TeamApplicantItem>())
            {
                obj.GetComponent<TeamApplicantItem>().UpdateInfo(applicant);
            }
        }
        // The tip follows the reported count, not the rows actually made, so skipped null
        // applicants still hide it.
        m_EmptyTips.SetActive(nCount <= 0);
        m_ApplicantGrid.Reposition();
    }

    public void OnClickCleanList()
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqCleanList();
        }
    }
}
