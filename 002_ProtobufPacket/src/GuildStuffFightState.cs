/// <summary>
/// State of the guild stuff fight.
/// </summary>
public enum GuildStuffFightState
{
	NOTOPEN = 0,
	ACTIVE = 1,
	FINISH = 2,
}
