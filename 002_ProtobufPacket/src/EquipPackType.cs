/// <summary>
/// Equipment bar slot of the talisman, as an index into the equip pack (EquipPackSlot.Slot_TALISMAN).
/// </summary>
public enum EquipPackType
{
	TALISMAN = 9,
}
