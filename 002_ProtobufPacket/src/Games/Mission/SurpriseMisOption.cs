namespace Games.Mission
{
	/// <summary>
	/// Surprise missions, found in the world: the common rules of MisOption.
	/// </summary>
	public class SurpriseMisOption : MisOption
	{
		public SurpriseMisOption(MissionList misList) : base(misList)
		{
		}
	}
}
