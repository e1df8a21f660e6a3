namespace Games.GlobeDefine
{
	/// <summary>
	/// Chat bubble kinds.
	/// </summary>
	public enum CHATBUBBLETYPE
	{
		CHAT_BUBBLE_NORMAL = 0,
	}
}
