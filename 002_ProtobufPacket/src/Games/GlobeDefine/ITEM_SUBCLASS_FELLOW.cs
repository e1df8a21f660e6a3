namespace Games.GlobeDefine
{
	/// <summary>
	/// Sub classes of fellow (pet) items.
	/// </summary>
	public enum ITEM_SUBCLASS_FELLOW
	{
		ITEM_NAME_FELLOWSTATE = 1,
		ITEM_ATTRIBUTE_FELLOWSTATE = 2,
		ITEM_SKILL_FELLOWSTATE = 3,
		ITEM_POINT_FELLOWSTATE = 4,
		ITEM_PICTURE_FELLOWSTATE = 5,
	}
}
