namespace Games.GlobeDefine
{
	/// <summary>
	/// Why the guild list window was opened.
	/// </summary>
	public enum GUILD_LIST_OPEN_TYPE
	{
		INVALID = -1,
		NORMAL = 0,
		COMMON = 1,
		GUILDWAR = 2,
		OTHER = 3,
	}
}
