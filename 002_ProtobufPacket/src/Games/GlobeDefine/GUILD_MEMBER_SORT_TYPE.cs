namespace Games.GlobeDefine
{
	/// <summary>
	/// Sort keys of the guild member list.
	/// </summary>
	public enum GUILD_MEMBER_SORT_TYPE
	{
		LEVEL = 0,
		COMBAT = 1,
		CONTRIBUTE = 2,
		ONLINE = 3,
	}
}
