namespace Games.GlobeDefine
{
	/// <summary>
	/// Mission logic kinds.
	/// </summary>
	public enum MISLOGICTYPE
	{
		MISLOGICTYPE_NONE = 0,
		MISLOGICTYPE_KILLMONSTER = 2,
		MISLOGICTYPE_LOOTITEM = 6,
		MISLOGICTYPE_PICKITEM = 3,
		MISLOGICTYPE_STORY = 5,
	}
}
