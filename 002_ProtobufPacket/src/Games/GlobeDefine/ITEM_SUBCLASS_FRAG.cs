namespace Games.GlobeDefine
{
	/// <summary>
	/// Sub classes of fragment items.
	/// </summary>
	public enum ITEM_SUBCLASS_FRAG
	{
		CHANGE_PET_ITEM,
		ITEM_GEM,
	}
}
