namespace Games.GlobeDefine
{
	/// <summary>
	/// Professions.
	/// </summary>
	public enum ProfessionType
	{
		PROFESSION_WIZZARD = 3,
	}
}
