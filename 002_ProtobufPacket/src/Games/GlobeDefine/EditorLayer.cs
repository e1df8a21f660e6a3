/*
 * Unity layer indices kept within 0 to 31, so 1 << value builds a layer mask; indices left out
 * here have no name.
 */
namespace Games.GlobeDefine
{
    public enum EditorLayer
    {
        DEFAULT = 0,
        TRANSPARENTFX = 1,
        IGNORE_RAYCAST = 2,
        SCENECULL_NEAR = 8,
        SCENECULL_MEDIUM = 9,
        SCENECULL_FAR = 10,
        MOVELAYER = 11,
        NPC = 12,
        PLAYER = 13,
        MAINPLAYER = 14,
        SCENEGRASS = 24,
        REFLECT = 25,
        REFRACT = 26,
    }
}
