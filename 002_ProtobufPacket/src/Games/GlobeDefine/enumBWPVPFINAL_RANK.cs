namespace Games.GlobeDefine
{
	/// <summary>
	/// Placing in the big-world PvP final; the value is the best place the round reaches.
	/// </summary>
	public enum enumBWPVPFINAL_RANK
	{
		RANK_1 = 1,
		RANK_2 = 2,
		RANK_3 = 3,
		RANK_4 = 4,
		RANK_8 = 8,
		RANK_16 = 16,
		RANK_32 = 32,
		RANK_64 = 64,
	}
}
