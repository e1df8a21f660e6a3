namespace Games.GlobeDefine
{
	/// <summary>
	/// Live room types.
	/// </summary>
	public enum RoomType
	{
		Live_RoomType_Normal = 0,
		Show = 1,
		Duel = 2,
	}
}
