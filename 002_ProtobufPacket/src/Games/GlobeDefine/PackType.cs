namespace Games.GlobeDefine
{
	/// <summary>
	/// Item pack filters by item class.
	/// </summary>
	public enum PackType
	{
		PACK_VALUABLES = 2,
	}
}
