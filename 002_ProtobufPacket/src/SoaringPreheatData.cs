using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// The soaring preheat (飞升预热) page: its rewards (SoraingPreheatReward rows) are new to the
/// player until the page's dot has been seen (CF_SOARINGPREHEAT_RED_READ). The client gets no
/// per-reward state from the server, so only that flag and the table decide.
/// </summary>
public class SoaringPreheatData
{
    public bool IsThereIsNewRewardToGet()
    {
        if (PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_SOARINGPREHEAT_RED_READ))
        {
            return false;
        }
        foreach (KeyValuePair<int, List<Tab_SoraingPreheatReward>> pair in TableManager.GetSoraingPreheatReward())
        {
            if (pair.Value.Count > 0 && pair.Value[0].RewardCountLimit > 0)
            {
                return true;
            }
        }
        return false;
    }
}
