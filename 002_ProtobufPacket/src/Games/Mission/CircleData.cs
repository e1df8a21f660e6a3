namespace Games.Mission
{
	/// <summary>
	/// Circle (ring) mission progress of one scene: the circle reached and the mission now offered.
	/// </summary>
	public class CircleData
	{
		public int CircleID;
		public int CurMisID;

		public CircleData(int nCircleID, int nCurMisID)
		{
			CircleID = nCircleID;
			CurMisID = nCurMisID;
		}
	}
}
