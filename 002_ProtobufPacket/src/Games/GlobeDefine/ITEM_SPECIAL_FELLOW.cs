namespace Games.GlobeDefine
{
	/// <summary>
	/// Fellow (pet) item ids with special handling.
	/// </summary>
	public enum ITEM_SPECIAL_FELLOW
	{
		ITEM_FELLOWPICTURE,
		ITEM_FELLOWPOINT,
		ITEM_FELLOWSTAR,
		ITEM_FELLOWTRAIN,
		ITEM_SPECIAL_FELLOW_FRAG_ID,
		PET_INHERIT_ITEM_ID,
	}
}
