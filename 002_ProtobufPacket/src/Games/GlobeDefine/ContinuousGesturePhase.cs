namespace Games.GlobeDefine
{
	/// <summary>
	/// Phases of a continuous gesture.
	/// </summary>
	public enum ContinuousGesturePhase
	{
		Started = 0,
		Updated = 1,
	}
}
