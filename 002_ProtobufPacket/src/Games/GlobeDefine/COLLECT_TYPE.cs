namespace Games.GlobeDefine
{
	/// <summary>
	/// Kinds of collectable objects.
	/// </summary>
	public enum COLLECT_TYPE
	{
		COLLECT_TYPE_HERBS = 0,
		COLLECT_TYPE_MINE = 1,
		COLLECT_TYPE_FISH = 2,
		COLLECT_TYPE_BOX = 3,
	}
}
