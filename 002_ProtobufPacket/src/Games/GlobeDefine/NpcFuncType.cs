namespace Games.GlobeDefine
{
	/// <summary>
	/// NPC functions.
	/// </summary>
	public enum NpcFuncType
	{
		NFT_MonsterTeacher = 0,
	}
}
