namespace Games.GlobeDefine
{
	/// <summary>
	/// Currency kinds of a purchase.
	/// </summary>
	public enum ER_YB_Silver
	{
		GOLD = 0,
		SILVER = 1,
		HISILVER = 2,
	}
}
