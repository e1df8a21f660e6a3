namespace Games.GlobeDefine
{
	/// <summary>
	/// Client sound ids.
	/// </summary>
	public enum CLIENT_SOUND
	{
		FISHING,
		MINE_EN,
		PLANT_EN,
	}
}
