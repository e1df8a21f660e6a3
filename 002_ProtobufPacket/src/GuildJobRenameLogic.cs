using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Panel of the guild manage page that shows the title of a guild job: the guild's own title in
/// the input and the default name of the job.
/// </summary>
public class GuildJobRenameLogic : MonoBehaviour
{
    public UILabel m_DefaultNameLabel;
    public UIInput m_NameInput;

    private int m_nJob = -1;

    public int Job
    {
        get { return m_nJob; }
    }

    public void Show(int nJob)
    {
        m_nJob = nJob;
        gameObject.SetActive(true);
        m_DefaultNameLabel.text = GlobeVar.GetGuildJobName(nJob);
        m_NameInput.value = GameManager.PlayerDataPool.GuildInfo.GetJobName(nJob);
    }

    public void OnClickCancel()
    {
        gameObject.SetActive(false);
    }
}
