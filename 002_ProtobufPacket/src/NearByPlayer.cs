/// <summary>
/// A nearby player listed in the team window (GC_NEAR_PLAYERLIST): guid, name, level, profession
/// and combat value.
/// </summary>
public class NearByPlayer
{
    public ulong Guid = ulong.MaxValue;
    public string Name = string.Empty;
    public int Level = 0;
    public int Profession = -1;
    public int Com = 0;
}
