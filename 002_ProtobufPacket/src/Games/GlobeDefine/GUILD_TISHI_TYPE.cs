namespace Games.GlobeDefine
{
	/// <summary>
	/// Guild reminder kinds.
	/// </summary>
	public enum GUILD_TISHI_TYPE
	{
		GUILD_LEVEL_UP = 1,
	}
}
