/*
 * Fellow quality runs from 1 to 7 with 0 invalid; FellowClass starts at 1, so its default value 0
 * has no name.
 */
namespace Games.GlobeDefine
{
    public enum FellowQuality
    {
        INVALID = 0,
        LEVEL1 = 1,
        LEVEL2 = 2,
        LEVEL3 = 3,
        LEVEL4 = 4,
        LEVEL5 = 5,
        LEVEL6 = 6,
        LEVEL7 = 7
    }

    public enum FellowClass
    {
        NORMAL = 1,
        SPECIAL = 2
    }
}
