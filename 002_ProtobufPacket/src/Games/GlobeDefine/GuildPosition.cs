/*
 * Guild position codes with explicit values, from 1 (vice master) to 4 (member).
 */
namespace Games.GlobeDefine
{
	/// <summary>
	/// Guild positions.
	/// </summary>
	public enum GuildPosition
	{
		GuildPosition_ViceMaster = 1,
		GuildPosition_TangZhu = 2,
		GuildPosition_Challenger = 3,
		GuildPosition_Member = 4,
	}
}
