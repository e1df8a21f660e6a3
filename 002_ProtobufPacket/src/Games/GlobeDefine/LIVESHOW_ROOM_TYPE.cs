namespace Games.GlobeDefine
{
	/// <summary>
	/// Live show room kinds.
	/// </summary>
	public enum LIVESHOW_ROOM_TYPE
	{
		ROOM_NORMAL = 0,
		LIVESHOW_ROOM_TYPE_PUBLIC = 1,
		DUEL = 2,
	}
}
