namespace Games.GlobeDefine
{
	/// <summary>
	/// Build indexes of the fixed scenes; game scenes follow from 3.
	/// </summary>
	public enum SCENE_DEFINE
	{
		SCENE_LAUNCH = 0,
		SCENE_LOGIN = 1,
		SCENE_LOADINGSCENE = 2,
	}
}
