/// <summary>
/// One guild as shown in the guild list (the player browsing guilds to join). ulong.MaxValue in
/// GuildGuid marks an empty entry.
/// </summary>
public class GuildPreviewInfo
{
    public GuildPreviewInfo()
    {
        GuildGuid = ulong.MaxValue;
        GuildName = string.Empty;
        GuildLevel = 0;
        GuildCurMemberNum = 0;
        GuildVitality = 0;
        GuildChiefGuid = ulong.MaxValue;
        GuildChiefName = string.Empty;
        GuildChiefProfession = -1;
    }

    public ulong GuildGuid { get; set; }
    public string GuildName { get; set; }
    public int GuildLevel { get; set; }
    public int GuildCurMemberNum { get; set; }
    public int GuildVitality { get; set; }
    public ulong GuildChiefGuid { get; set; }
    public string GuildChiefName { get; set; }
    public int GuildChiefProfession { get; set; }
}
