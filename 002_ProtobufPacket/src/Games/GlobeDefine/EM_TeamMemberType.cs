namespace Games.GlobeDefine
{
	/// <summary>
	/// Team member types.
	/// </summary>
	public enum EM_TeamMemberType
	{
		_TEAM_MEM_TEMP = 1,
	}
}
