/*
 * Ranking list ids; after ALLSWORDTEAM (64) each member counts up by one, so SWORDTEAMFINALPVP is
 * 70.
 */
namespace Games.GlobeDefine
{
	/// <summary>
	/// Ranking lists.
	/// </summary>
	public enum ERankType
	{
		ALLSWORDTEAM = 64,
		RACEREGION1,
		RACEREGION2,
		RACEREGION3,
		RACEREGION4,
		RACEREGION5,
		SWORDTEAMFINALPVP,
	}
}
