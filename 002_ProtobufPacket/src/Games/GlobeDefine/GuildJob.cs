namespace Games.GlobeDefine
{
	/// <summary>
	/// Guild jobs.
	/// </summary>
	public enum GuildJob
	{
		GUILD_SUPERADMIN_JOB = 0,
		GUILD_ADMIN_JOB = 1,
		GUILD_RESERVE_JOB = 2,
		MaxJob = 3,
	}
}
