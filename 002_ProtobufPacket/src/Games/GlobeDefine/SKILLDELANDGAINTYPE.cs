namespace Games.GlobeDefine
{
	/// <summary>
	/// What a skill costs or gives: HP/MP/XP as a value or a rate, or money.
	/// </summary>
	public enum SKILLDELANDGAINTYPE
	{
		HPTYPE_INVAILID = -1,
		HPTYPE_VALUE = 0,
		HPTYPE_RATE = 1,
		MPTYPE_VALUE = 2,
		MPTYPE_RATE = 3,
		XPTYPE_VALUE = 4,
		XPTYPE_RATE = 5,
		COINTYPE = 6,
		SILVERTYPE = 7,
	}
}
