using UnityEngine;
using Games.Mission;

/// <summary>
/// The guild mission page of the mission window: shows today's guild mission; clicking it offers
/// the mission when it can be taken, otherwise walks to it.
/// </summary>
public class MisGuildInfo : MonoBehaviour
{
    private static MisGuildInfo m_Instance = null;

    public MisGuildInfoItem m_MisItem;

    public static MisGuildInfo Instance()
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
        if (null == m_MisItem)
        {
            return;
        }
        int nMisID = MissionManager.GetGuildMisID();
        bool bHave = GameManager.PlayerDataPool.IsHaveGuild() && nMisID > 0;
        m_MisItem.gameObject.SetActive(bHave);
        if (bHave)
        {
            m_MisItem.IntUI(nMisID);
        }
    }

    public void MisItemClick(int nMisID)
    {
        if (nMisID < 0)
        {
            return;
        }
        if (!MissionManager.IsHaveMis(nMisID) && MissionManager.CanAceptMis(nMisID))
        {
            MissionManager.ShowMisAcptUI(nMisID);
            return;
        }
        MissionManager.MisItemClickOpt(nMisID);
    }
}
