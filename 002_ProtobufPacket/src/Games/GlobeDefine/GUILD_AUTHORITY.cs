namespace Games.GlobeDefine
{
	/// <summary>
	/// Guild rights: bits of the same per-job authority bits as GuildAuthority (0..2), so they follow it.
	/// </summary>
	public enum GUILD_AUTHORITY
	{
		GUILD_AUTHORITY_ACCEPT_QUICK_JOIN = 3,
		GUILD_AUTHORITY_GUILDWAR = 4,
	}
}
