namespace Games.GlobeDefine
{
	/// <summary>
	/// PK protection modes.
	/// </summary>
	public enum PKPROTECT
	{
		PKPROTECT_PEACE = 8,
		PKPROTECT_WORLD = 1,
		PKPROTECT_GUILD = 2,
		PKPROTECT_FAMILY = 16,
		PKPROTECT_ALL = 4,
	}
}
