namespace Games.Mission
{
	/// <summary>
	/// Guild missions: only a guild member can take one.
	/// </summary>
	public class GuildMisOption : MisOption
	{
		public GuildMisOption(MissionList misList) : base(misList)
		{
		}

		public override bool CanAceptMis(int nMisID)
		{
			return GameManager.PlayerDataPool.IsHaveGuild() && base.CanAceptMis(nMisID);
		}
	}
}
