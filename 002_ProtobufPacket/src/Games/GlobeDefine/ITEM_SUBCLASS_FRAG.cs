namespace Games.GlobeDefine
{
	/// <summary>
	/// Sub classes of fragment items.
	/// </summary>
	public enum ITEM_SUBCLASS_FRAG
	{
		ITEM_GEM = 3,
		CHANGE_PET_ITEM,
	}
}
