/*
 * Ranking categories and ranking periods; each Max equals its member count, and the delegate
 * reports which pair of them changed.
 */
using UnityEngine;
namespace Games.Anchor
{
    public enum Anchor_Rank_Sub_Type
    {
        TODAY = 0,
        WEEK = 1,
        HISTORY = 2,
        Max = 3,
    };

    public enum Anchor_Rank_Type
    {
        ACTOR = 0,
        USER = 1,
        Max = 2,
    };

    public delegate void AnchorRankDataChangeDelegate(Anchor_Rank_Type totalType, Anchor_Rank_Sub_Type subType);
}
