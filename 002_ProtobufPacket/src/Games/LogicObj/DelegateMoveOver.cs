namespace Games.LogicObj
{
	/// <summary>
	/// Called once when a character's current move arrives.
	/// </summary>
	public delegate void DelegateMoveOver();
}
