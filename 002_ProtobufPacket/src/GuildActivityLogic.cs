using UnityEngine;

/// <summary>
/// Activity tab of the guild window: one sub tab per guild activity. DefaultGuildActivity, set
/// before the guild window opens, chooses the sub tab shown first; it is used once.
/// </summary>
public class GuildActivityLogic : MonoBehaviour
{
    public enum GuildActivity
    {
        GuildDragon = 0,        // 公会神龙
        GuildBox = 1,           // 公会宝箱
        GuildStuffFight = 2,    // 公会物资争夺
    }

    public static GuildActivity DefaultGuildActivity = GuildActivity.GuildDragon;

    public TabController m_ActivityTabController;

    void OnEnable()
    {
        if (null != GuildController.Instance())
        {
            GuildController.Instance().CurListType = GuildController.GUILD_TAB_TYPE.GUILD_TAB_ACTIVITY;
        }
        m_ActivityTabController.ChangeTab(DefaultGuildActivity.ToString());
        DefaultGuildActivity = GuildActivity.GuildDragon;
    }
}
