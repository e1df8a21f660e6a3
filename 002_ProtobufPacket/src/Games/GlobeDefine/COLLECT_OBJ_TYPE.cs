namespace Games.GlobeDefine
{
	/// <summary>
	/// Collect object types.
	/// </summary>
	public enum COLLECT_OBJ_TYPE
	{
		COLLECT_OBJ_BOX = 0,
	}
}
