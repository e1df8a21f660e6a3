using UnityEngine;

/// <summary>
/// One battle line of the guild war line list: its number (from 1) and whether it can be entered.
/// </summary>
public class GuildWarLineInfoLogic : MonoBehaviour
{
    public UILabel m_LineLabel;
    public GameObject m_OpenMark;

    private GuildWarSceneInfo m_SceneInfo = null;

    public GuildWarSceneInfo SceneInfo
    {
        get { return m_SceneInfo; }
    }

    public void InitGuildWarLineInfoLogic(GuildWarSceneInfo sceneInfo, int nIndex)
    {
        m_SceneInfo = sceneInfo;
        m_LineLabel.text = (nIndex + 1).ToString();
        m_OpenMark.SetActive(null != sceneInfo && sceneInfo.sceneOpen);
    }
}
