namespace Games.GlobeDefine
{
	/// <summary>
	/// Guild reminder kinds.
	/// </summary>
	public enum GuildTiShiType
	{
		GUILD_TISHI_MAX = 4,
	}
}
