namespace Games.GlobeDefine
{
	/// <summary>
	/// Animation state of a character, as sent in GC_UPDATE_ANIMATION_STATE.
	/// </summary>
	public enum OBJ_ANIMSTATE
	{
		STATE_NORMAL = 0,
		HIT = 1,
		STRUGGLE = 2,
		STATE_HIT = 3,
		STATE_ATTACKFLY = 4,
		STATE_ATTACKFLY_XP = 5,
	}
}
