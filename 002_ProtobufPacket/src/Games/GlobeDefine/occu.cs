namespace Games.GlobeDefine
{
	/// <summary>
	/// Professions; OCC_TYPE_COUNT is how many there are.
	/// </summary>
	public enum occu
	{
		OCC_TYPE_COUNT = 5,
	}
}
