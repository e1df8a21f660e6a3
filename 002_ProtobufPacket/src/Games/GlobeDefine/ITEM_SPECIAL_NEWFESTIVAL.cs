namespace Games.GlobeDefine
{
	/// <summary>
	/// Festival item ids.
	/// </summary>
	public enum ITEM_SPECIAL_NEWFESTIVAL
	{
		HONGBAO_FESTIVAL_ITEM_ID,
	}
}
