using System;

/// <summary>
/// One member row of the main player's guild, filled field by field from GC_GUILD_RET_INFO by
/// Guild.UpdateData. A member is valid once its Guid is set; every other field keeps its default
/// when the packet has no entry for it.
/// </summary>
public class GuildMember
{
	public GuildMember()
	{
		CleanUp();
	}

	public void CleanUp()
	{
		Guid = ulong.MaxValue;
		MemberName = string.Empty;
		VIP = 0;
		Level = 0;
		// -1 means no job entry was received; 0 is a real job (the chief).
		Job = -1;
		LastLogout = 0;
		Profession = 0;
		State = 0;
		Contribute = 0;
		HistoryContribute = 0;
		ComBatVal = 0;
		Sex = 0;
		GuildWarJoinTime = 0;
	}

	public bool IsValid()
	{
		return Guid != ulong.MaxValue;
	}

	public ulong Guid { get; set; }
	public string MemberName { get; set; }
	public int VIP { get; set; }
	public int Level { get; set; }
	public int Job { get; set; }
	/// <summary>Ansi time of the last logout, shown while the member is offline.</summary>
	public int LastLogout { get; set; }
	public int Profession { get; set; }
	/// <summary>1 is online; anything else is offline.</summary>
	public int State { get; set; }
	public int Contribute { get; set; }
	public int HistoryContribute { get; set; }
	public int ComBatVal { get; set; }
	public int Sex { get; set; }
	/// <summary>Ansi time the member joined the guild war; 0 when never.</summary>
	public int GuildWarJoinTime { get; set; }
}
