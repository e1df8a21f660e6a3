namespace Games.GlobeDefine
{
	/// <summary>
	/// Sounds of an equipment operation: success or failure, plain or special (_S).
	/// </summary>
	public enum AUDIO_TYPE
	{
		EQUIPSUCCEED = 0,
		EQUIPFAILURE = 1,
		EQUIPSUCCEED_S = 2,
		EQUIPFAILURE_S = 3,
	}
}
