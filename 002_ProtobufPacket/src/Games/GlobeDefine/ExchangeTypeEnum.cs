namespace Games.GlobeDefine
{
	/// <summary>
	/// What an exchange costs.
	/// </summary>
	public enum ExchangeType
	{
		EXC_TYPE_COIN = 0,
		EXC_TYPE_EXP = 1,
		EXC_TYPE_CONTRIBUTE = 2,
		EXC_TYPE_HONOUR = 3,
		EXC_TYPE_ARENA = 4,
		EXC_TYPE_QIANKUNCOIN = 5,
		EXC_TYPE_WUMIAN = 6,
	}
}
