namespace Games.GlobeDefine
{
	/// <summary>
	/// Scene ids of the application's own scenes, as int so they compare with GameManager.RunningScene.
	/// </summary>
	public static class ApplicationEnum
	{
		public const int LOGINSCENE = (int)SCENE_DEFINE.SCENE_LOGIN;
	}
}
