namespace Games.GlobeDefine
{
	/// <summary>
	/// Kinds of friend deletion.
	/// </summary>
	public enum DelFriendType
	{
		DELFRIEND_NORMALPLAYER_TYPE = 0,
		CANCLE_DELFRIEND_TYPE = 1,
	}
}
