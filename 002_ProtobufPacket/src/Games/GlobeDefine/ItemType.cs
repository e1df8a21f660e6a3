namespace Games.GlobeDefine
{
	/// <summary>
	/// Item classes that can be previewed, as the ClassID column of the common item table.
	/// </summary>
	public enum ItemType
	{
		ITEM_TYPE_FASHION = Games.Table.ItemDefine.ItemClass_Fashion,
		ITEM_TYPE_MOUNT = Games.Table.ItemDefine.ItemClass_Mount,
	}
}
