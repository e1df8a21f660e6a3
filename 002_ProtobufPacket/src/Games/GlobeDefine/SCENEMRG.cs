namespace Games.GlobeDefine
{
	/// <summary>
	/// Special scene ids.
	/// </summary>
	public enum SCENEMRG
	{
		BLUE_SCREEN = 0,
		GUILD_FIGHT = 1,
	}
}
