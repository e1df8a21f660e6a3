namespace Games.GlobeDefine
{
	/// <summary>
	/// Equipment holes.
	/// </summary>
	public enum EquipHoleType
	{
		EQUIP_HOLE_HEAD = 0,
		EQUIP_HOLE_BODY = 1,
	}
}
