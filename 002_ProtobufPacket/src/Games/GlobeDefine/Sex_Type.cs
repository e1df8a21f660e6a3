namespace Games.GlobeDefine
{
	/// <summary>
	/// Sex.
	/// </summary>
	public enum Sex_Type
	{
		SEX_FEMALE = 1,
	}
}
