/*
 * Handles an incoming challenge from another guild. ReceiveRequest stores the launching guild's
 * guid and name in static fields and then shows a dialog. Both buttons send a
 * CG_GUILD_DIG_UP_THE_HATCHET_PAK aimed at the stored guid, with AGREE or DISAGREE.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;
using Games;

public class GuildDigUpTheHatchetOp
{
    /// <summary>
    /// Both button callbacks read these; a newer request overwrites them, so a reply goes to the
    /// most recent launcher.
    /// </summary>
    private static ulong m_LaunchGuildGuid;
    private static string m_LaunchGuildName;

    public enum GuildDigUpTheHachet_InitiateType
    {
        LAUNCH = 0, //发起挑战
        AGREE = 1, //接受挑战
        DISAGREE = 2, //拒绝挑战
    }

    public static void ReceiveRequest(ulong launchGuildGuid, string launchGuildName)
    {
        m_LaunchGuildGuid = launchGuildGuid;
        m_LaunchGuildName = launchGuildName;
        //判断公会是否有效，无效则提示玩家
        string str = string.Empty;
        // A MaxValue guid means the launching guild is invalid: only an OK box is shown and no
        // reply packet is sent.
        if (launchGuildGuid == ulong.MaxValue)
        {
            str = StrDictionary.GetClientDictionaryString("#{7871}", m_LaunchGuildName);
            MessageBoxController.OpenOKBox(str, null, null);
            return;
        }
        str = StrDictionary.GetClientDictionaryString("#{5268}", m_LaunchGuildName);
        MessageBoxController.OpenOKCancelBox(str, string.Empty, OnClickAccept, OnClickCancel);
    }

    private static void OnClickAccept()
    {
        CG_GUILD_DIG_UP_THE_HATCHET_PAK pak = new CG_GUILD_DIG_UP_THE_HATCHET_PAK();
        pak.data.targetGuildGuid = m_LaunchGuildGuid;
        pak.data.initiateType = (int)GuildDigUpTheHachet_InitiateType.AGREE;
        pak.SendPacket();
    }

    private static void OnClickCancel()
    {
        CG_GUILD_DIG_UP_THE_HATCHET_PAK pak = new CG_GUILD_DIG_UP_THE_HATCHET_PAK();
        pak.data.targetGuildGuid = m_LaunchGuildGuid;
        pak.data.initiateType = (int)GuildDigUpTheHachet_InitiateType.DISAGREE;
        pak.SendPacket();
    }
}
