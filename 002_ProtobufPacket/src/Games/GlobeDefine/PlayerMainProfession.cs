namespace Games.GlobeDefine
{
	/// <summary>
	/// Main professions.
	/// </summary>
	public enum PlayerMainProfession
	{
		PROFESSION_NONE = -1,
		PROFESSION_MAX = 5,
	}
}
