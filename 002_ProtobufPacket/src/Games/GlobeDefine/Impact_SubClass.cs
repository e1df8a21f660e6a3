namespace Games.GlobeDefine
{
	/// <summary>
	/// Impact sub classes.
	/// </summary>
	public enum Impact_SubClass
	{
		Impact_SubClass_NoRelive = 1,
	}
}
