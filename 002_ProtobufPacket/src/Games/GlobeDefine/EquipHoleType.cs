namespace Games.GlobeDefine
{
	/// <summary>
	/// Equipment holes.
	/// </summary>
	public enum EquipHoleType
	{
		EQUIP_HOLE_HEAD = 2,
		EQUIP_HOLE_BODY = 1,
	}
}
