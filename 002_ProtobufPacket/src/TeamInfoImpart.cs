/// <summary>
/// What team views read of a team whatever kind it is: its id, negative when there is none.
/// </summary>
public class TeamInfoImpart
{
    public int TeamID = -1;
}
