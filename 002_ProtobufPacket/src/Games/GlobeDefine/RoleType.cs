namespace Games.GlobeDefine
{
	/// <summary>
	/// Role types.
	/// </summary>
	public enum RoleType
	{
		RoleType_jiuxian = 0,
		RoleType_Max = 1,
	}
}
