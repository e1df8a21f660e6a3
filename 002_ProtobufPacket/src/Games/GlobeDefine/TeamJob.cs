namespace Games.GlobeDefine
{
	/// <summary>
	/// Team jobs.
	/// </summary>
	public enum TeamJob
	{
		TEAM_MEMBER = 0,
		TEAM_CAPTAIN = 1,
	}
}
