namespace Games.Mission
{
	/// <summary>
	/// Branch (side) missions: the common rules of MisOption.
	/// </summary>
	public class BranchMisOption : MisOption
	{
		public BranchMisOption(MissionList misList) : base(misList)
		{
		}
	}
}
