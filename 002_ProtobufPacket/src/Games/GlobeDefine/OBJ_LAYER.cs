namespace Games.GlobeDefine
{
	/// <summary>
	/// Object layers.
	/// </summary>
	public enum OBJ_LAYER
	{
		FRONT_3D = 0,
	}
}
