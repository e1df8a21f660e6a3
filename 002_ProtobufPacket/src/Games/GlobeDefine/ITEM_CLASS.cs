namespace Games.GlobeDefine
{
	/// <summary>
	/// Classes of non-equipment items (ClassID column of the common item table): EQUIP is the equipment-upgrade class (gems, skill books, refine stuff), STUFF the other stuff (fellow, spirits, fragments).
	/// </summary>
	public enum ITEM_CLASS
	{
		ITEM_CLASS_EQUIP = 2,
		ITEM_CLASS_STUFF = 3,
	}
}
