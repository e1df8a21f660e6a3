namespace Games.GlobeDefine
{
	/// <summary>
	/// Name board kinds.
	/// </summary>
	public enum NameBoardRefixType
	{
		Normal = 0,
	}
}
