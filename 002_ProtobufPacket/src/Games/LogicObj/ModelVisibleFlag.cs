namespace Games.LogicObj
{
	/// <summary>
	/// Why a character's model or head info is hidden: each reason is one bit, and the model shows
	/// only while no bit is set.
	/// </summary>
	public enum ModelVisibleFlag
	{
		FLAG_CUTSCENE = 1,			// hidden while a cutscene plays
		FLAG_PLAYERCOUNT = 2,		// hidden by the "players shown" setting
	}
}
