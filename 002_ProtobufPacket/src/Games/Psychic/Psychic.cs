namespace Games.Psychic
{
	/// <summary>
	/// One psychic (心法) of a player: its PsychicAttr row (DataId, -1 for none) and the total slot
	/// it is equipped in (-1 while in the bag).
	/// </summary>
	public class Psychic
	{
		public ulong Guid = ulong.MaxValue;
		public int DataId = -1;
		public int TotalSlot = -1;
		public int Exp = 0;

		public Psychic()
		{
		}

		public Psychic(int nDataId, int nTotalSlot)
		{
			DataId = nDataId;
			TotalSlot = nTotalSlot;
		}

		public bool IsValid()
		{
			return DataId >= 0;
		}
	}
}
