namespace Games.GlobeDefine
{
	/// <summary>
	/// Size of a guild job's authority flag set: Guild keeps one 16-bit BitArray per job and packs
	/// the flags into an int for the server, so MaxAuth flags fit in one value.
	/// </summary>
	public enum GuildAuthIdx
	{
		MaxAuth = 16,
	}
}
