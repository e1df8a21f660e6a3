namespace Games.GlobeDefine
{
	/// <summary>
	/// Sub classes of equipment stuff items.
	/// </summary>
	public enum ITEM_SUBCLASS_EQUIP
	{
		ITEM_STUFF_ENFORCE,
		ITEM_STUFF_LEVELUP,
		ITEM_STUFF_MOONBOX,
		ITEM_STUFF_OPEN_GEM,
		ITEM_STUFF_PERFUSION,
		ITEM_STUFF_POLISH,
	}
}
