namespace Games.GlobeDefine
{
	/// <summary>
	/// Guild rights.
	/// </summary>
	public enum GUILD_AUTHORITY
	{
		GUILD_AUTHORITY_ACCEPT_QUICK_JOIN = 0,
		GUILD_AUTHORITY_GUILDWAR = 1,
	}
}
