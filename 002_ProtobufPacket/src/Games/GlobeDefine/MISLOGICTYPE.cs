namespace Games.GlobeDefine
{
	/// <summary>
	/// Mission logic kinds.
	/// </summary>
	public enum MISLOGICTYPE
	{
		MISLOGICTYPE_NONE = 0,
		MISLOGICTYPE_KILLMONSTER = 1,
		MISLOGICTYPE_LOOTITEM = 2,
		MISLOGICTYPE_PICKITEM = 3,
		MISLOGICTYPE_STORY = 4,
	}
}
