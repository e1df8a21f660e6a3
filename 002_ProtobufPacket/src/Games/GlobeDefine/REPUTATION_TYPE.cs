namespace Games.GlobeDefine
{
	/// <summary>
	/// How one character regards another.
	/// </summary>
	public enum REPUTATION_TYPE
	{
		REPUTATION_INVALID = -1,
		REPUTATION_FRIEND = 0,
		REPUTATION_NEUTRAL = 1,
		REPUTATION_HOSTILE = 2,
	}
}
