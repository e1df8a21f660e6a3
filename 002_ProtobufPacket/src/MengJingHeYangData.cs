/*
 * Holds static level limits for MengJingHeYang, with default values that UpdateLevel replaces from
 * a GC_MENGJINGHEYANG_LEVEL packet.
 */
using ProtobufPacket;

/// <summary>
/// 梦境合阳数据
/// </summary>
public class MengJingHeYangData
{
    //队员等级允许进入的最低等级
    public static int memberLevelMin = 20;

    //队员等级允许进入的最高等级
    public static int memberLevelMax = 89;

    //队长等级允许进入的最低等级
    public static int leaderLevelMin = 90;

    //跨服或者服务器组的等级
    public static int serverLevel = 1;

    /// <summary>
    /// All four values are copied at once, so the defaults hold only until the first packet is
    /// applied.
    /// </summary>
    public static void UpdateLevel(GC_MENGJINGHEYANG_LEVEL data)
    {
        MengJingHeYangData.memberLevelMin = data.memberLevelMin;
        MengJingHeYangData.memberLevelMax = data.memberLevelMax;
        MengJingHeYangData.leaderLevelMin = data.leaderLevelMin; 
        MengJingHeYangData.serverLevel = data.serverLevel;
    }
}
