namespace Games.GlobeDefine
{
	/// <summary>
	/// Member states.
	/// </summary>
	public enum MEMBERSTATE
	{
		MEMBER_STATE_LINE = 1,
	}
}
