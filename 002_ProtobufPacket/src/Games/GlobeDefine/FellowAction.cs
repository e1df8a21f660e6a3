namespace Games.GlobeDefine
{
	/// <summary>
	/// Fellow actions.
	/// </summary>
	public enum FellowAction
	{
		FA_YAWN = 0,
	}
}
