namespace Games.GlobeDefine
{
	/// <summary>
	/// Kinds of refine bless tools, as the Type column of the bless tool table.
	/// </summary>
	public enum BLESS_TYPE
	{
		RATELEVELTYPE = 1,
		LEVELRATETYPE = 2,
		DOUBLERATETYPE = 3,
		NOFALLTYPE = 4,
	}
}
