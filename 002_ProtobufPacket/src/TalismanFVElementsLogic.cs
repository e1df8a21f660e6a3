using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// Talisman five-elements window (UIInfo.TalismanFVElement) for one talisman: its name, the silver
/// a switch of elements costs, and how many five-element items (m_FVItemId, set on the window) the
/// player owns.
/// </summary>
public class TalismanFVElementsLogic : MonoBehaviour
{
    private static TalismanFVElementsLogic m_Instance = null;
    public static TalismanFVElementsLogic Instance()
    {
        return m_Instance;
    }

    public int m_FVItemId = -1;
    public UILabel m_TalismanNameLabel;
    public UILabel m_SwitchCostLabel;
    public UILabel m_YongyouCountLabel;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    /// <summary>
    /// nTalismanId is the talisman's item data id.
    /// </summary>
    public void InitPanelInfo(int nTalismanId)
    {
        Tab_CommonItem tabItem = TableManager.GetCommonItemByID(nTalismanId, 0);
        m_TalismanNameLabel.text = null != tabItem ? tabItem.Name : string.Empty;
        m_SwitchCostLabel.text = GlobeVar._GameConfig.m_TalismanFVElementSwithCost.ToString();
        UpdateYongyouItemCount();
    }

    public void UpdateYongyouItemCount()
    {
        m_YongyouCountLabel.text = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_FVItemId).ToString();
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.TalismanFVElement);
    }
}
