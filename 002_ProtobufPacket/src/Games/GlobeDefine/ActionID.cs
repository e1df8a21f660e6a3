namespace Games.GlobeDefine
{
	/// <summary>
	/// Player action ids.
	/// </summary>
	public enum ActionID
	{
		ACTION_FLYSHIFT = 0,
	}
}
