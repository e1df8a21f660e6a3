using System.Collections.Generic;
using UnityEngine;
using Games.Table;
using Games.LogicObj;

/// <summary>
/// Level gift page of the welfare window: a gift of the LevelReward table is ready once the main
/// player has its level and has not taken it yet.
/// </summary>
public class LevelRewardController : MonoBehaviour
{
    public static bool IsShowDot()
    {
        if (null == ObjManager.MainPlayer)
        {
            return false;
        }
        foreach (KeyValuePair<int, List<Tab_LevelReward>> pair in TableManager.GetLevelReward())
        {
            Tab_LevelReward reward = pair.Value[0];
            if (ObjManager.MainPlayer.Level >= reward.RewardLevel && !GameManager.PlayerDataPool.LevelReward.IsReceived(reward.Id))
            {
                return true;
            }
        }
        return false;
    }
}
