namespace Games.GlobeDefine
{
	/// <summary>
	/// Which edition of the client this is: the mainland (CN) one or the international (URGF) one.
	/// </summary>
	public enum InternationType
	{
		CN = 0,
		URGF = 1,
	}
}
