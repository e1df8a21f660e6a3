namespace Games.GlobeDefine
{
	/// <summary>
	/// Live show presents.
	/// </summary>
	public enum LIVESHOW_PRESENT
	{
		ONE_ROSE = 0,
		THREE_ROSE = 1,
		SIX_ROSE = 2,
		EGG = 3,
	}
}
