namespace Games.GlobeDefine
{
	/// <summary>
	/// Sub classes of skill items.
	/// </summary>
	public enum ITEM_SUBCLASS_SKILL
	{
		ITEM_SKILLBOOK = 8,
	}
}
