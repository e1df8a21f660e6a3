namespace Games.GlobeDefine
{
	/// <summary>
	/// Extra actions of the yuanbao shop.
	/// </summary>
	public enum YuanBaoShopExtraByType
	{
		YUANBAOSHOP_EXTRA_INVALID = -1,
		YUANBAOSHOP_EXTRA_SENDFLOWER = 0,
	}
}
