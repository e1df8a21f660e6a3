namespace Games.LogicObj
{
	/// <summary>
	/// One attribute change waiting to be shown over the main player: the damage board type and the
	/// value.
	/// </summary>
	public class TipsAttrChange
	{
		public int nType;
		public int nValue;

		public TipsAttrChange(int type, int value)
		{
			nType = type;
			nValue = value;
		}
	}
}
