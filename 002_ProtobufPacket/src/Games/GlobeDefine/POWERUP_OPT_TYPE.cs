namespace Games.GlobeDefine
{
	/// <summary>
	/// Power up operations.
	/// </summary>
	public enum POWERUP_OPT_TYPE
	{
		BEPOWER_CLICK = 0,
	}
}
