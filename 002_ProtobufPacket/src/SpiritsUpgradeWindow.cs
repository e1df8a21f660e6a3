using UnityEngine;
using Games.Table;

/// <summary>
/// Spirit upgrade panel of the spirit detail window: the spirit's level, the fragments and the
/// essence (stuff) the next level takes against what the player has, and the silver it costs.
/// The player upgrades with the spirit's fragments or with essence.
/// </summary>
public class SpiritsUpgradeWindow : MonoBehaviour
{
    public UILabel m_LevelLabel;
    public UILabel m_FragmentLabel;
    public UILabel m_StuffLabel;
    public UILabel m_CostLabel;
    public GameObject m_MaxLevelTip;

    private int m_nSpiritsID = -1;

    public void ShowSpirits(int nSpiritsID)
    {
        m_nSpiritsID = nSpiritsID;
        gameObject.SetActive(true);
        SpiritsInfo info;
        if (!SpiritsData.spiritsMap.TryGetValue(nSpiritsID, out info))
        {
            return;
        }
        m_LevelLabel.text = SpiritsData.GetLevelName(info.orgLevel);
        m_FragmentLabel.text = info.fragmentCount + "/" + info.GetFragmentCost();
        m_StuffLabel.text = SpiritsData.stuff + "/" + info.GetStuffCost();
        Tab_SpiritsLevelupCost levelUpCost = TableManager.GetSpiritsLevelupCostByID(info.orgLevel, 0);
        m_CostLabel.text = null != levelUpCost ? levelUpCost.Cost.ToString() : string.Empty;
        m_MaxLevelTip.SetActive(info.IsMaxLevel());
    }

    public void OnClickUpgradeByFragment()
    {
        TryLevelup(false);
    }

    public void OnClickUpgradeByStuff()
    {
        TryLevelup(true);
    }

    void TryLevelup(bool bUseStuff)
    {
        SpiritsInfo info;
        if (!SpiritsData.spiritsMap.TryGetValue(m_nSpiritsID, out info) || info.IsMaxLevel())
        {
            return;
        }
        Tab_SpiritsLevelupCost levelUpCost = TableManager.GetSpiritsLevelupCostByID(info.orgLevel, 0);
        if (null == levelUpCost)
        {
            return;
        }
        int nSpiritsID = m_nSpiritsID;
        // The request goes out only once the silver cost is accepted.
        MessageBoxController.TryCostSilver(levelUpCost.Cost, () =>
        {
            CG_SPIRITS_UPDATE_PAK pak = new CG_SPIRITS_UPDATE_PAK();
            pak.data.spiritsID = nSpiritsID;
            pak.data.isUseSutff = bUseStuff;
            pak.SendPacket();
        }, null);
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
