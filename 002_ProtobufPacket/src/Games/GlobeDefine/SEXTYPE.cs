namespace Games.GlobeDefine
{
	/// <summary>
	/// Character sex.
	/// </summary>
	public enum SEXTYPE
	{
		MALE = 0,
		FEMALE = 1,
	}
}
