namespace Games.GlobeDefine
{
	/// <summary>
	/// Role types.
	/// </summary>
	public enum RoleType
	{
		RoleType_jiuxian = 4,
		RoleType_Max = 5,
	}
}
