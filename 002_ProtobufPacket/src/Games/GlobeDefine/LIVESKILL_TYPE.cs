namespace Games.GlobeDefine
{
	/// <summary>
	/// Life skills.
	/// </summary>
	public enum LIVESKILL_TYPE
	{
		LIVESKILL_COLLECT = 0,
		LIVESKILL_FISHING = 1,
		LIVESKILL_HUNT = 2,
	}
}
