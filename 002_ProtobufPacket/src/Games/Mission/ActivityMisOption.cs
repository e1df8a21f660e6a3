namespace Games.Mission
{
	/// <summary>
	/// Event missions: offered only while the event period runs (MissionManager.IsInActivityMisTime).
	/// </summary>
	public class ActivityMisOption : MisOption
	{
		public ActivityMisOption(MissionList misList) : base(misList)
		{
		}

		public override bool CanAceptMis(int nMisID)
		{
			return MissionManager.IsInActivityMisTime() && base.CanAceptMis(nMisID);
		}
	}
}
