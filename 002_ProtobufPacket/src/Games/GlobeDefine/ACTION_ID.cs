namespace Games.GlobeDefine
{
	/// <summary>
	/// Player actions.
	/// </summary>
	public enum ACTION_ID
	{
		PICK = 0,
	}
}
