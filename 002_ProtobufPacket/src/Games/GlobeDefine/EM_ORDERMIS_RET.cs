namespace Games.GlobeDefine
{
	/// <summary>
	/// Answer to an ordered mission.
	/// </summary>
	public enum EM_ORDERMIS_RET
	{
		ORDERMIS_AGREE = 0,
		ORDERMIS_DISAGREE = 1,
	}
}
