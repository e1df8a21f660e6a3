namespace Games.GlobeDefine
{
	/// <summary>
	/// Guild positions.
	/// </summary>
	public enum GuildPosition
	{
		GuildPosition_Member = 0,
		GuildPosition_TangZhu = 1,
		GuildPosition_ViceMaster = 2,
		GuildPosition_Challenger = 3,
	}
}
