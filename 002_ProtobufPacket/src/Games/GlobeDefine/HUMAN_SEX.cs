namespace Games.GlobeDefine
{
	/// <summary>
	/// Character sex.
	/// </summary>
	public enum HUMAN_SEX
	{
		SEX_MALE = 0,
		SEX_FEMALE = 1,
	}
}
