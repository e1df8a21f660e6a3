namespace Games.GlobeDefine
{
	/// <summary>
	/// Guild rights checked before a member operation.
	/// </summary>
	public enum GuildAuthority
	{
		GuildAuthority_AuditMem = 0,
		GuildAuthority_ChangeJob = 1,
		GuildAuthority_ExcludeMem = 2,
	}
}
