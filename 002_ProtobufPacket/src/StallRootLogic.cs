using UnityEngine;

/// <summary>
/// Stall market page of the shopping mall, with its buy and publish (sell) tabs. Opened from an
/// item's tips to sell it (m_ItemGuidFromTips set), it starts on the publish tab.
/// </summary>
public class StallRootLogic : MonoBehaviour
{
    public const string TAB_BUY = "tabBuy";
    public const string TAB_PUBLIC = "tabPublic";

    /// <summary>
    /// The item the player chose to sell from its tips; ulong.MaxValue when none.
    /// </summary>
    public static ulong m_ItemGuidFromTips = ulong.MaxValue;

    private static StallRootLogic m_Instance = null;
    public static StallRootLogic Instance()
    {
        return m_Instance;
    }

    public TabController m_TabController;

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
        if (m_ItemGuidFromTips != ulong.MaxValue)
        {
            m_ItemGuidFromTips = ulong.MaxValue;
            m_TabController.ChangeTab(TAB_PUBLIC);
        }
    }
}
