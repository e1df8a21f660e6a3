namespace Games.GlobeDefine
{
	/// <summary>
	/// Team member states.
	/// </summary>
	public enum EM_TeamMemberState
	{
		_TEAM_IN_FOLLOW = 1,
		_TEAM_OFFLINE = 2,
	}
}
