/// <summary>
/// A nearby team listed in the team window (GC_NEAR_TEAMLIST): its leader as a nearby player,
/// plus the team id and how many members it has.
/// </summary>
public class NearByTeam : NearByPlayer
{
    public int TeamID = -1;
    public int TeamCount = 0;
}
