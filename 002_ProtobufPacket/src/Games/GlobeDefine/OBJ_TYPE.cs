namespace Games.GlobeDefine
{
	/// <summary>
	/// Kind of a scene object.
	/// </summary>
	public enum OBJ_TYPE
	{
		OBJ_NONE = 0,
		OBJ_MAIN_PLAYER = 1,
		OBJ_PLAYER = 2,
		OBJ_NPC = 3,
		OBJ_FELLOW = 4,
		OBJ_DROP_ITEM = 5,
		OBJ_ZOMBIE_PLAYER = 6,
		OBJ_COLLECT = 7,
		OBJ_SNARE = 8,
	}
}
