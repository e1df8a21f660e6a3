namespace Games.GlobeDefine
{
	/// <summary>
	/// Guild stuff fight rankings.
	/// </summary>
	public enum GuildStuffFightRankType
	{
		RANK_GUILD_TYPE = 0,
		RANK_PLAYER_TYPE = 1,
	}
}
