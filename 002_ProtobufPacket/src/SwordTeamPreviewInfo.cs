/// <summary>
/// Plain holder for one team's preview row. Fields stay at their C# defaults (null strings, 0
/// numbers) until set, and SwordTeamList.UpdateData sets every one except SwordTeamLevel.
/// SwordTeamMaxMemberNum has no field and reads GlobeVar.SWORDTEAM_MAX_MEMBER on each call.
/// </summary>
public class SwordTeamPreviewInfo
{
	private ulong m_SwordTeamGuid;
	private string m_SwordTeamName;
	private int m_SwordTeamLevel;
	private string m_SwordTeamChiefName;
	private int m_SwordTeamCurMemberNum;
	private int m_SwordTeamCombatValue;
		
	public SwordTeamPreviewInfo()
	{

	}

	#region Property Accessors	
	public ulong SwordTeamGuid {
		get {
			return m_SwordTeamGuid;
		}
		
		set {
			m_SwordTeamGuid = value;
		}
	}
	
	public string SwordTeamName {
		get {
			return m_SwordTeamName;
		}
		
		set {
			m_SwordTeamName = value;
		}
	}
	
	public int SwordTeamLevel {
		get {
			return m_SwordTeamLevel;
		}	
		set {
			m_SwordTeamLevel = value;
		}
	}

	public string SwordTeamChiefName {
		get {			
			return m_SwordTeamChiefName;
		}		
		set {
			m_SwordTeamChiefName = value;
		}
	}

	public int SwordTeamCurMemberNum {
		get {
			return m_SwordTeamCurMemberNum;
		}		
		set {
			m_SwordTeamCurMemberNum = value;
		}
	}

	public int SwordTeamCombatValue {
		get {
			return m_SwordTeamCombatValue;
		}		
		set {
			m_SwordTeamCombatValue = value;
		}
	}

	public int SwordTeamMaxMemberNum {
		get {
			return Games.GlobeDefine.GlobeVar.SWORDTEAM_MAX_MEMBER;
		}
	}
	#endregion
}
