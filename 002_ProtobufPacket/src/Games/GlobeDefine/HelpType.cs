namespace Games.GlobeDefine
{
	/// <summary>
	/// Where a help request is posted.
	/// </summary>
	public enum HelpType
	{
		HelpType_System = 0,
		HelpType_World = 1,
		HelpType_Guild = 2,
		HelpType_Both = 3,
		HelpType_Num = 4,
	}
}
