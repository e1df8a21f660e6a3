/*
 * Two refine award kinds: silver as 0 and item as 1.
 */
namespace Games.GlobeDefine
{
    public enum ForRefineAwardType
    {
        AwardType_Silver = 0,
        AwardType_Item = 1,
    }
}
