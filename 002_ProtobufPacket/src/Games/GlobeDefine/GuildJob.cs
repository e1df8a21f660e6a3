namespace Games.GlobeDefine
{
	/// <summary>
	/// Guild jobs.
	/// </summary>
	public enum GuildJob
	{
		GUILD_ADMIN_JOB = 0,
		GUILD_SUPERADMIN_JOB = 1,
		GUILD_RESERVE_JOB = 5,
		MaxJob = 6,
	}
}
