namespace Games.GlobeDefine
{
	/// <summary>
	/// One random attribute of an item: attribute id and value.
	/// </summary>
	public class ItemRandAttr
	{
		public int AttrId = -1;
		public int AttrVal = 0;
	}
}
