namespace Games.GlobeDefine
{
	/// <summary>
	/// Scene ids.
	/// </summary>
	public enum ESCENE_ID
	{
		ESCENE_TIANDIBAOKU = 0,
		ESCENE_SHENWUBAOKU = 1,
	}
}
