/// <summary>
/// Prayed experience waiting to be taken: offline and activity experience at the normal and the
/// paid (FuFei) rate, and the money the paid rate costs.
/// </summary>
public class PrayExpShowInfo
{
	public int m_OfflineExp_Normal = 0;
	public int m_ActivityExp_Normal = 0;
	public int m_OfflineExp_FuFei = 0;
	public int m_ActivityExp_FuFei = 0;
	public int m_NeedMoney = 0;

	public void CleanUp()
	{
		m_OfflineExp_Normal = 0;
		m_ActivityExp_Normal = 0;
		m_OfflineExp_FuFei = 0;
		m_ActivityExp_FuFei = 0;
		m_NeedMoney = 0;
	}

	public bool IsHaveExp()
	{
		return m_OfflineExp_Normal + m_ActivityExp_Normal + m_OfflineExp_FuFei + m_ActivityExp_FuFei > 0;
	}
}
