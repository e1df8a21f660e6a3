namespace Games.GlobeDefine
{
	/// <summary>
	/// Kinds of goods that can be previewed.
	/// </summary>
	public enum GoodsType
	{
		PreviewFashion = 7,
		PreviewMount = 8,
	}
}
