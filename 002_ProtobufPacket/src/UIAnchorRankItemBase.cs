/*
 * Base for leaderboard rows; Init does nothing unless overridden.
 */
using UnityEngine;
using Games.Anchor;

public class UIAnchorRankItemBase : MonoBehaviour
{
    public virtual void Init(RankItemBase rankItem)
    {

    }


}
