namespace Games.GlobeDefine
{
	/// <summary>
	/// Scene kinds.
	/// </summary>
	public enum ESCENE_TYPE
	{
		COMBAT_PVP_AUDIENCE = 0,
	}
}
