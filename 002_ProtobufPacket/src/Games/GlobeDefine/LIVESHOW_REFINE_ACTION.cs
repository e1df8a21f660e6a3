namespace Games.GlobeDefine
{
	/// <summary>
	/// Actions the live show host's refine screen reports.
	/// </summary>
	public enum LIVESHOW_REFINE_ACTION
	{
		INVALID = -1,
		OPENUI = 0,
		PUSH_REFINE_BUTTON = 1,
		RELEASE_BUTTON = 2,
		REFINE_SUCCESS = 3,
		REFINE_FAIL = 4,
		SPEECH = 5,
	}
}
