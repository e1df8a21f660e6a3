using UnityEngine;
using Games.Table;

/// <summary>
/// Radar (small map) frame of the game screen: the scene name, the line the player is on and the
/// player's position. In the guild war scene the line shown is the guild war line picked for the
/// player (m_GuildWarLine, -1 when none); lines are shown counting from 1.
/// </summary>
public class RadarWindow : MonoBehaviour
{
    private static RadarWindow m_Instance = null;
    public static RadarWindow Instance()
    {
        return m_Instance;
    }

    public UILabel m_SceneNameLabel;
    public UILabel m_LineLabel;
    public UILabel m_PosLabel;

    public int m_GuildWarLine = -1;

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
        Tab_SceneClass tabScene = TableManager.GetSceneClassByID(GameManager.RunningScene, 0);
        m_SceneNameLabel.text = null != tabScene ? tabScene.Name : string.Empty;
        UpdateLine();
    }

    void Update()
    {
        if (null != ObjManager.MainPlayer)
        {
            Vector3 pos = ObjManager.MainPlayer.Position;
            m_PosLabel.text = string.Format("{0},{1}", (int)pos.x, (int)pos.z);
        }
    }

    public void UpdateLine()
    {
        int nLine = m_GuildWarLine >= 0 ? m_GuildWarLine : SceneData.SceneInst;
        m_LineLabel.text = nLine >= 0 ? (nLine + 1).ToString() : string.Empty;
    }
}
