namespace Games.GlobeDefine
{
	/// <summary>
	/// Refine bless slots: non-bound and bound bless item.
	/// </summary>
	public enum REFINE_BLESS_INDEX
	{
		NOTBIND = 0,
		BIND = 1,
	}
}
