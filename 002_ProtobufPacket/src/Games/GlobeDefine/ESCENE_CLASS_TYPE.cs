namespace Games.GlobeDefine
{
	/// <summary>
	/// Scene classes.
	/// </summary>
	public enum ESCENE_CLASS_TYPE
	{
		ESCENE_MAIN = 0,
		ESCENE_TOWN = 1,
		ESCENE_TOURNAMENT = 2,
	}
}
