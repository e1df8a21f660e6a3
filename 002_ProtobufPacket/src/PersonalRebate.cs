using ProtobufPacket;

/// <summary>
/// The personal rebate offer: open until its end time (server ansi time), which the server syncs
/// (GC_SYNC_PERSONALREBATE); the last end time is also kept in the player preferences.
/// </summary>
public class PersonalRebate
{
	private static int m_OverTime = 0;

	public static void HandlePacket(GC_SYNC_PERSONALREBATE packet)
	{
		m_OverTime = packet.overTime;
		PlayerPreferenceData.PersonalRebateOverTime = packet.overTime;
	}

	public static bool IsOpen()
	{
		return m_OverTime > GameManager.ServerAnsiTime;
	}

	public static void CleanUpPersonalRebate()
	{
		m_OverTime = 0;
	}
}
