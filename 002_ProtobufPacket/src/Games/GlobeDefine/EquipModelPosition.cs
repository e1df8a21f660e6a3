namespace Games.GlobeDefine
{
	/// <summary>
	/// Gem slot positions on the equipment model.
	/// </summary>
	public enum EquipModelPosition
	{
		EQUIP_POSITION_HEAD = 0,
		EQUIP_POSITION_SHOULDER = 1,
		EQUIP_POSITION_WAIST = 2,
		EQUIP_POSITION_GLOVES = 3,
		EQUIP_POSITION_BOOTS = 4,
		EQUIP_POSITION_NECKLACE = 5,
		EQUIP_POSITION_CUFF = 6,
		EQUIP_POSITION_LEFTRING = 7,
		EQUIP_POSITION_RIGHTRING = 8,
		EQUIP_POSITION_EVIL = 9,
	}
}
