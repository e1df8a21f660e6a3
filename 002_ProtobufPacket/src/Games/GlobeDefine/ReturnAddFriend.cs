namespace Games.GlobeDefine
{
	/// <summary>
	/// Server answers to an add-friend request.
	/// </summary>
	public enum ReturnAddFriend
	{
		RETTYPE_ADD = 0,
		RETTYPE_ALREADYEXIST = 1,
		RETTYPE_NONEXIST = 2,
		RETTYPE_GUARDADD = 3,
		RETTYPE_GUARDCHECK = 4,
	}
}
