namespace Games.GlobeDefine
{
	/// <summary>
	/// Which social list to refresh.
	/// </summary>
	public enum UpdateSocialType
	{
		UPDATESOCIAL_FRIENDLIST = 0,
		UPDATESOCIAL_RECENTCONTACTLIST = 1,
	}
}
