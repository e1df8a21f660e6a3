using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Rebate page of the charge window. The charge window's tabs set which rebate it shows before the
/// page is enabled: recharge or consume (IsForConsume), the whole event or daily (IsForEveryday),
/// step bonuses or ranking (IsForStep). A step page lists each step amount with reached/taken
/// state; a rank page lists the ranking and the player's own place.
/// </summary>
public class RebateWindow : MonoBehaviour
{
    public static bool IsForConsume = false;
    public static bool IsForEveryday = false;
    public static bool IsForStep = true;

    public UILabel m_CurValueLabel;
    public UILabel m_MyRankLabel;
    public UIGrid m_ListGrid;
    public UILabel m_ItemTemplate;

    void OnEnable()
    {
        UpdateRebate();
    }

    static int GetCurType()
    {
        if (IsForConsume)
        {
            if (IsForStep)
            {
                return IsForEveryday ? RebateData.TYPE_CONSUME_STEP_DAY : RebateData.TYPE_CONSUME_STEP;
            }
            return IsForEveryday ? RebateData.TYPE_CONSUME_RANK_DAY : RebateData.TYPE_CONSUME_RANK;
        }
        if (IsForStep)
        {
            return IsForEveryday ? RebateData.TYPE_RECHARGE_STEP_DAY : RebateData.TYPE_RECHARGE_STEP;
        }
        return IsForEveryday ? RebateData.TYPE_RECHARGE_RANK_DAY : RebateData.TYPE_RECHARGE_RANK;
    }

    public void UpdateRebate()
    {
        int nType = GetCurType();
        Utils.CleanGrid(m_ListGrid.gameObject);
        m_CurValueLabel.text = string.Empty;
        m_MyRankLabel.text = string.Empty;

        if (IsForStep)
        {
            RebateData.RebateConfig config = RebateData.GetConfig(nType);
            RebateData.StepData data;
            RebateData.StepDataMap.TryGetValue(nType, out data);
            int nCurValue = null != data ? data.curValue : 0;
            m_CurValueLabel.text = nCurValue.ToString();
            for (int i = 0; null != config && i < config.stepValues.Count; i++)
            {
                bool bTaken = null != data && i < data.takenFlags.Count && data.takenFlags[i];
                bool bReached = nCurValue >= config.stepValues[i];
                AddLine(i, string.Format("{0}  {1}", config.stepValues[i], bTaken ? "√" : (bReached ? "!" : string.Empty)));
            }
            // Seeing the page clears its "new" mark.
            RebateData.SetStepShown(IsForConsume, IsForEveryday);
        }
        else
        {
            List<RebateData.RankData> ranks;
            if (RebateData.RankDataMap.TryGetValue(nType, out ranks))
            {
                for (int i = 0; i < ranks.Count; i++)
                {
                    AddLine(i, string.Format("{0}  {1}  {2}", i + 1, ranks[i].name, ranks[i].value));
                }
            }
            int nMyRank;
            if (RebateData.MyRankMap.TryGetValue(nType, out nMyRank) && nMyRank > 0)
            {
                m_MyRankLabel.text = nMyRank.ToString();
            }
        }
        m_ListGrid.Reposition();
    }

    void AddLine(int nIndex, string text)
    {
        GameObject obj = AssetManager.InstantiateObjToParent(m_ItemTemplate.gameObject, m_ListGrid.transform, (nIndex + 1000).ToString());
        if (null == obj)
        {
            return;
        }
        obj.SetActive(true);
        UILabel label = obj.GetComponent<UILabel>();
        if (null != label)
        {
            label.text = text;
        }
    }
}
