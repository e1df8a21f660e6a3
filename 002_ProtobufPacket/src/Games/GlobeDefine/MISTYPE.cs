namespace Games.GlobeDefine
{
	/// <summary>
	/// Mission kind, as the MisType column of the mission base table. The main line is 1
	/// (MissionManager reads MisType 1 as the main line); the others follow the tab order of the
	/// quest log (main, branch, circle, guild, surprise, activity).
	/// </summary>
	public enum MISTYPE
	{
		MISTYPE_NONE = 0,
		MISTYPE_MAIN = 1,
		MISTYPE_BRANCH = 2,
		MISTYPE_CIRCLE = 3,
		MISTYPE_GUILD = 4,
		MISTYPE_SURPRISE = 5,
		MISTYPE_ACTIVITY = 6,
	}
}
