namespace Games.GlobeDefine
{
	/// <summary>
	/// Model slots that take an equipment visual, in equip-bar order.
	/// </summary>
	public enum EnumSoltAssignment
	{
		SA_Weapon = 0,
		SA_Hat = 1,
		SA_Armor = 2,
		SA_Pants = 3,
		SA_Glove = 4,
		SA_Shoes = 5,
	}
}
