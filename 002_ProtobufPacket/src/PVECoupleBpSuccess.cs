/*
 * Shows the couple PVE success count and a boss-time marker. It is reachable through Instance()
 * only while enabled, since the static reference is set in OnEnable and cleared in OnDisable.
 */
using UnityEngine;

public class PVECoupleBpSuccess : MonoBehaviour
{
    public UILabel m_SuccessCount;
    public GameObject m_BossTime;
    static PVECoupleBpSuccess m_Instance = null;
    public static PVECoupleBpSuccess Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        m_Instance = this;
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    /// <summary>
    /// Formats the count into client dictionary string 7540 and toggles the boss-time object.
    /// </summary>
    public void UpdateSuccessCount(int successCount,bool isBossTime)
    {
        m_SuccessCount.text = StrDictionary.GetClientDictionaryString("#{7540}",successCount);

		m_BossTime.SetActive(isBossTime);
    }

    public void OnClickShowDetail()
    {
        Utils.HelpTips(StrDictionary.GetClientDictionaryString("#{7523}"), string.Empty);
    }
}
