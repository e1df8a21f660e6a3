namespace Games.GlobeDefine
{
	/// <summary>
	/// Skill kinds.
	/// </summary>
	public enum SKILLKIND
	{
		SKILL_ACTIVE = 0,
	}
}
