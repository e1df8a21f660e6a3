namespace Games.GlobeDefine
{
	/// <summary>
	/// Mission kind, as the MisType column of the mission base table.
	/// </summary>
	public enum MISTYPE
	{
		MISTYPE_NONE = -1,
		MISTYPE_MAIN = 1,
		MISTYPE_BRANCH = 0,
		MISTYPE_CIRCLE = 2,
		MISTYPE_ACTIVITY = 3,
		MISTYPE_GUILD = 4,
		MISTYPE_SURPRISE = 5,
	}
}
