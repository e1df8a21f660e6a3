using UnityEngine;
using ProtobufPacket;

/// <summary>
/// Root of the finals window. It keeps the latest group list from the server (RetInfo), which its
/// bracket view and fight view read, and shows the fight view when the main player is one of the
/// fighters (the group list names his own group), the bracket view otherwise.
/// </summary>
public class BigWorldPvPFinalLogic : UIControllerBase<BigWorldPvPFinalLogic>
{
    public GameObject m_ViewPanel;
    public GameObject m_FightPanel;

    private GC_BWPVPFINAL_RETGROUPINFO m_RetInfo = null;
    public GC_BWPVPFINAL_RETGROUPINFO RetInfo
    {
        get { return m_RetInfo; }
    }

    /// <summary>
    /// True when the main player fights in the finals; fighters cannot support other players.
    /// </summary>
    public bool IsFight
    {
        get
        {
            return null != m_RetInfo && m_RetInfo.has_selfGroupIndex &&
                m_RetInfo.selfGroupIndex >= 0 && m_RetInfo.selfGroupIndex < m_RetInfo.MemAGuid.Count;
        }
    }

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
        UpdatePanel();
    }

    public void UpdateRetInfo(GC_BWPVPFINAL_RETGROUPINFO packet)
    {
        m_RetInfo = packet;
        UpdatePanel();
    }

    void UpdatePanel()
    {
        bool bFight = IsFight;
        m_FightPanel.SetActive(bFight);
        m_ViewPanel.SetActive(!bFight);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.BWPvPFinalInfoRoot);
    }
}
