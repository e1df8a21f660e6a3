namespace Games.GlobeDefine
{
	/// <summary>
	/// Sub classes of stuff items.
	/// </summary>
	public enum ITEM_SUBCLASS_STUFF
	{
		ITEM_FRAGMENT,
		ITEM_SPIRITS,
	}
}
