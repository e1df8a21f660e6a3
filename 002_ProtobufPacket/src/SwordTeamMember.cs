/// <summary>
/// Holds one member's data as filled from a team packet, and IsValid treats a guid of
/// ulong.MaxValue as no member. The constructor runs CleanUp, which sets Guid to ulong.MaxValue,
/// Job to -1, the name to empty and the numeric stats to 0. CleanUp also sets IsTempMember to true,
/// overriding its false initializer. The appearance and effect ids start at -1 from their
/// initializers, and CleanUp does not touch them. In SwordTeam.UpdateData, Job -1 counts as neither
/// chief (0) nor reserve (2), so a member without a job entry becomes a formal member.
/// </summary>
public class SwordTeamMember
{
	private ulong m_Guid;
	private string m_MemberName;
	private int m_nVIP;
	private int m_nLevel;
	private int m_nProfession;
	private int m_nJob;
	private int m_nLastLogout;
	private int m_nState;
	private int m_nComBatVal;
	private int m_nBodyId = -1;//(AllUI.eOccumationId)
	private int m_nFaceId = -1;//(UIPlayerAppearance.eFaceId)
	private int m_nHairId = -1;//(UIPlayerAppearance.eHairId)
	private int m_nWeaponId = -1;//(AllUI.eWeaponId)
	private int m_TalismanId = -1;
	private int m_nSex; // 性别
	private bool m_bIsTempMember = false; // 是否是临时队员
	private int m_WeaonRefineEffect = -1;
	private int m_WeaonPolishEffect = -1;
	private int m_BodyColorEffectVisual = -1;

	public SwordTeamMember()
	{
		CleanUp();
	}

	public void CleanUp()
	{
		m_Guid 				= ulong.MaxValue;
		m_MemberName			= string.Empty;
		m_nVIP				= 0;
		m_nJob				= -1;
		m_nLevel				= 0;
		m_nLastLogout		= 0;
		m_nProfession		= 0;
		m_nState = 0;
		m_nComBatVal = 0;
		m_nSex = 0;
		m_bIsTempMember = true;
	}

	/// <summary>
	/// The guid is the only test. A member with an empty name and Job -1 still counts as valid.
	/// </summary>
	public bool IsValid()
	{
		return (!(m_Guid == ulong.MaxValue));
	}

	public ulong Guid {
		get {
			return m_Guid;
		}
		
		set {
			m_Guid = value;
		}
	}
	
	public string MemberName {
		get {
			return m_MemberName;
		}
		
		set {
			m_MemberName = value;
		}
	}
	
	public int VIP {
		get {
			return m_nVIP;
		}		
		set {
			m_nVIP = value;
		}
	}
	
	public int Level {
		get {
			return m_nLevel;
		}
		
		set {
			m_nLevel = value;
		}
	}

	public int Profession {
		get {
			return m_nProfession;
		}

		set {
			m_nProfession = value;
		}
	}

	public int Job {
		get {
			return m_nJob;
		}
		
		set {
			m_nJob = value;
		}
	}
	
	public int LastLogout {
		get {
			return m_nLastLogout;
		}		
		set {
			m_nLastLogout = value;
		}
	}

	public int State {
		get {
			return m_nState;
		}		
		set {
			m_nState = value;
		}
	}

	public int ComBatVal {
		get {
			return m_nComBatVal;
		}		
		set {
			m_nComBatVal = value;
		}
	}

	public int BodyId {
		get {
			return m_nBodyId;
		}		
		set {
			m_nBodyId = value;
		}
	}

	public int FaceId {
		get {
			return m_nFaceId;
		}		
		set {
			m_nFaceId = value;
		}
	}

	public int HairId {
		get {
			return m_nHairId;
		}		
		set {
			m_nHairId = value;
		}
	}

	public int WeaponId {
		get {
			return m_nWeaponId;
		}		
		set {
			m_nWeaponId = value;
		}
	}


	public int TalismanId {
		get {
			return m_TalismanId;
		}		
		set {
			m_TalismanId = value;
		}
	}

	
	public int Sex {
		get {
			return m_nSex;
		}		
		set {
			m_nSex = value;
		}
	}

	public bool IsTempMember {
		get {
			return m_bIsTempMember;
		}		
		set {
			m_bIsTempMember = value;
		}
	}

	public int WeaponRefineEffect {
		get {
			return m_WeaonRefineEffect;
		}		
		set {
			m_WeaonRefineEffect = value;
		}
	}

	public int WeaonPolishEffect {
		get {
			return m_WeaonPolishEffect;
		}		
		set {
			m_WeaonPolishEffect = value;
		}
	}
    
	public int BodyColorEffectVisual {
		get {
			return m_BodyColorEffectVisual;
		}		
		set {
			m_BodyColorEffectVisual = value;
		}
	}
}
