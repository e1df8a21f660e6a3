namespace Games.GlobeDefine
{
	/// <summary>
	/// Winner side of a duel.
	/// </summary>
	public enum WinLostType
	{
		WinType_MemberA = 1,
		WinType_MemberB = 2,
	}
}
