namespace Games.GlobeDefine
{
	/// <summary>
	/// State of one mission as the server sends it: none, accepted, completed (ready to hand in), failed.
	/// </summary>
	public enum MISSTATE
	{
		MISSTATE_NONE = 0,
		MISSTATE_ACCEPTED = 1,
		MISSTATE_COMPLETED = 2,
		MISSTATE_FAILED = 3,
	}
}
