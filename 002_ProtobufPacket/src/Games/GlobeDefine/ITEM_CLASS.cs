namespace Games.GlobeDefine
{
	/// <summary>
	/// Item class, as the ClassID column of the common item table.
	/// </summary>
	public enum ITEM_CLASS
	{
		ITEM_CLASS_EQUIP = 1,
		ITEM_CLASS_STUFF = 2,
	}
}
