namespace Games.GlobeDefine
{
	/// <summary>
	/// PK states.
	/// </summary>
	public enum PKSTATE
	{
		PKSTATE_PEACE = 0,
		PKSTATE_ALL = 1,
		PKSTATE_SHANE = 2,
	}
}
