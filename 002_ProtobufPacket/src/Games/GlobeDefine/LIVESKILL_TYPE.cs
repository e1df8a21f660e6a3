namespace Games.GlobeDefine
{
	/// <summary>
	/// Life skills.
	/// </summary>
	public enum LIVESKILL_TYPE
	{
		LIVESKILL_COLLECT = 0,
		LIVESKILL_HUNT = 1,
		LIVESKILL_FISHING = 2,
	}
}
