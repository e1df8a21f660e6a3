namespace Games.GlobeDefine
{
	/// <summary>
	/// Fashion sex.
	/// </summary>
	public enum FashionSex
	{
		Male = 0,
		SEX_MALE = 0,
	}
}
