namespace Games.GlobeDefine
{
	/// <summary>
	/// Player professions.
	/// </summary>
	public enum EM_PLAYER_PROF
	{
		PROF_NUM_MAX = 5,
	}
}
