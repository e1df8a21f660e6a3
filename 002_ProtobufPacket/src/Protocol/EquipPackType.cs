namespace Protocol
{
	/// <summary>
	/// Equipment bar slots of the jewellery, as indexes into the equip pack (the same numbers as
	/// Games.GlobeDefine.EquipPackSlot): ring, necklace, amulet, jade.
	/// </summary>
	public enum EquipPackType
	{
		Equip_Jewelry1 = 6,
		Equip_Jewelry2 = 7,
		Equip_Jewelry3 = 8,
		Equip_Jewelry4 = 10,
	}

	/// <summary>
	/// Equipment bar slot of the talisman (hufa), as an index into the equip pack.
	/// </summary>
	public enum EEquipPackType
	{
		Equip_HuFa = 9,
	}
}
