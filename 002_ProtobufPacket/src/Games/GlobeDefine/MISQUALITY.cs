namespace Games.GlobeDefine
{
	/// <summary>
	/// Quality grade of a held mission, as the server sends it with the mission (yQuality).
	/// </summary>
	public enum MISQUALITY
	{
		MISQUALITY_NONE = 0,
		MISQUALITY_WHITE = 1,
		MISQUALITY_GREEN = 2,
		MISQUALITY_BLUE = 3,
		MISQUALITY_PURPLE = 4,
		MISQUALITY_ORANGE = 5,
	}
}
