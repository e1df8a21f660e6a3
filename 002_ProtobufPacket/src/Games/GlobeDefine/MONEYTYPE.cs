namespace Games.GlobeDefine
{
	/// <summary>
	/// Money types of a red packet.
	/// </summary>
	public enum MONEYTYPE
	{
		HONGBAO_MONEYTYPE_GCOIN = 0,
	}
}
