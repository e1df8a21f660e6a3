namespace Games.GlobeDefine
{
	/// <summary>
	/// Sex a fashion or goods asks for; NOLIMIT (-1) suits both.
	/// </summary>
	public enum SexType
	{
		ENUM_SEX_NOLIMIT = -1,
		ENUM_SEX_MALE = 0,
	}
}
