/*
 * Holds the client's copy of one sword team, rebuilt from server packets. Both UpdateData
 * overloads first reset everything through CleanUp. They then copy the team fields and turn the
 * packet's parallel per-member arrays into SwordTeamMember objects. Members are split by Job: Job
 * 2 goes to a reserve dictionary and every other value goes to the formal dictionary. The formal
 * count is taken after that split, and the formal dictionary is then reordered by Job. The member
 * lookups and chief helpers search only the formal dictionary, so reserve members are invisible to
 * them.
 */
using System.Collections.Generic;

public class SwordTeam
{
	private ulong m_SwordTeamGuid;
	private string m_SwordTeamName;
	private ulong m_SwordTeamChiefGuid;
	private string m_SwordTeamNotice;
	private Dictionary< ulong, SwordTeamMember> m_SwordTeamMemberList;// 剑派成员列表

	private Dictionary< ulong, SwordTeamMember> m_SwordTeamReserveMemberList; // 预备队


	/// <summary>
	/// Set to the formal dictionary's count at the end of each UpdateData. The public setter can
	/// overwrite it, so it does not follow later edits to the dictionary.
	/// </summary>
	private int m_formalNum = 0;

	private int m_CreatDay; // 创建的天数

	private int m_nSwordTeamScore; // 剑派积分

	private int m_nGroup = 0; // 组.

	private int m_nPlaceInGroup = 0; // 组内排名.

	public static bool IsOpenSwordTeam = false;

	public SwordTeam()
	{
		CleanUp();
	}

	/// <summary>
	/// Reuses the two dictionaries instead of allocating new ones, so references handed out through
	/// the list properties stay live and simply become empty. The notice and CreatDay are not reset
	/// here and keep their previous values.
	/// </summary>
	public void CleanUp()
	{
		m_SwordTeamGuid			= ulong.MaxValue;
		m_SwordTeamName			= string.Empty;
		m_SwordTeamChiefGuid	= ulong.MaxValue;
		
		if(m_SwordTeamMemberList == null) {
			m_SwordTeamMemberList = new Dictionary<ulong, SwordTeamMember>();
		}
		
		m_SwordTeamMemberList.Clear();

		if(m_SwordTeamReserveMemberList == null) {
			m_SwordTeamReserveMemberList = new Dictionary<ulong, SwordTeamMember>();
		}
		
		m_SwordTeamReserveMemberList.Clear();
		m_formalNum = 0;
		m_nSwordTeamScore = 0;
		m_nGroup = 0;
		m_nPlaceInGroup = 0;
	}
	
	public ulong SwordTeamGuid {
		get {
			return m_SwordTeamGuid;
		}
		set {
			m_SwordTeamGuid = value;
		}
	}
	
	/// <summary>
	/// Reads pass the stored name through StrDictionary.GetServerDictionaryFormatString instead of
	/// returning the raw field, so the getter need not return exactly what the setter stored.
	/// </summary>
	public string SwordTeamName {
		get	{
			return StrDictionary.GetServerDictionaryFormatString(m_SwordTeamName);
		}
		set {
			m_SwordTeamName = value;
		}
	}
	
	public ulong SwordTeamChiefGuid {
		get {
			return m_SwordTeamChiefGuid;
		}
		
		set {
			m_SwordTeamChiefGuid = value;
		}
	}
	
	public string SwordTeamNotice {
		get {			
			return m_SwordTeamNotice;
		}
		
		set {
			m_SwordTeamNotice = value;
		}
	}
	
	public Dictionary<ulong, SwordTeamMember> SwordTeamMemberList {
		get { return m_SwordTeamMemberList; }
	}

	public Dictionary<ulong, SwordTeamMember> SwordTeamReserveMemberList {
		get { return m_SwordTeamReserveMemberList; }
	}

	/// <summary>
	/// 正式队员人数
	/// </summary>
	public int FormalMemberCount {
		get { return m_formalNum; }
		set { m_formalNum = value; }
	}

	public int CreatDay {
		get { return m_CreatDay; }
		set { m_CreatDay = value; }
	}

	public int SwordTeamScore
	{
		get { return m_nSwordTeamScore; }
		set { m_nSwordTeamScore = value; }
	}

	public int Group
	{
		get { return m_nGroup; }
		set { m_nGroup = value; }
	}

	public int PlaceInGroup
	{
		get { return m_nPlaceInGroup; }
		set { m_nPlaceInGroup = value; }
	}

	/// <summary>
	/// CleanUp runs before the checks, so a null packet or a team guid of ulong.MaxValue leaves an
	/// empty team rather than the previous one. Entry i of every member array belongs to
	/// memberGuid[i]. An array shorter than memberGuid leaves that member's field at its
	/// SwordTeamMember default; for example Job stays -1, so the member lands in the formal list.
	/// </summary>
	public void UpdateData(ProtobufPacket.GC_SWORDTEAM_RET_INFO info)
	{
		CleanUp();
		if(info == null) {
			return;
		}
		
		if(info.swordteamGuid == ulong.MaxValue) {
			return;
		}

		SwordTeamGuid		= info.swordteamGuid;
		SwordTeamName			= info.swordteamName;
		SwordTeamChiefGuid	= info.swordteamChiefGuid;
		CreatDay = info.creatDay;
		SwordTeamScore = info.swordteamScore;
		Group = info.nGroup;
		PlaceInGroup = info.nPlaceInGroup;

		for(int i = 0; i < info.memberGuid.Count; ++i)
		{
            ulong memberGuid = info.memberGuid[i];
			
			// A guid of ulong.MaxValue marks an empty slot. Skipping it keeps i aligned with the
			// other arrays, because the loop index still advances.
			if(memberGuid == ulong.MaxValue)
				continue;			
			
			SwordTeamMember member = new SwordTeamMember();
			member.Guid = memberGuid;
			if(info.memberName.Count > i)
				member.MemberName = info.memberName[i];
			
			if(info.memberVIP.Count > i)
				member.VIP = info.memberVIP[i];

			if(info.memberLevel.Count > i)
				member.Level = info.memberLevel[i];
			
			if(info.memberJob.Count > i) {
				member.Job = info.memberJob[i];
			}
			
			if(info.memberLastLogout.Count > i)
				member.LastLogout = info.memberLastLogout[i];
			
			if(info.memberProf.Count > i)
				member.Profession = info.memberProf[i];
			
			if (info.memberState.Count > i)
				member.State = info.memberState[i];
			
			if (info.combatval.Count > i)
				member.ComBatVal = info.combatval[i];
			
			if (info.PlayerSex.Count > i)
				member.Sex = info.PlayerSex[i];
			
			if (info.BodyId.Count > i)
				member.BodyId = info.BodyId[i];
			
			if (info.FaceId.Count > i)
				member.FaceId = info.FaceId[i];
			
			if (info.HairId.Count > i)
				member.HairId = info.HairId[i];
			
			if (info.WeaponId.Count > i)
				member.WeaponId = info.WeaponId[i];
			
			if (info.TalismanId.Count > i)
				member.TalismanId = info.TalismanId[i];
			
			if (info.WeaponRefineVisual.Count > i)
				member.WeaponRefineEffect = info.WeaponRefineVisual[i];
			
			if (info.WeaponPolishVisual.Count > i)
				member.WeaonPolishEffect = info.WeaponPolishVisual[i];
			
			if (info.BodyColorEffectVisual.Count > i)
				member.BodyColorEffectVisual = info.BodyColorEffectVisual[i];

			if(member.IsValid())
			{
				// Job 2 routes the member to the reserve dictionary; any other value, including
				// the default -1, goes to the formal one. A guid already present is ignored, so
				// its first occurrence in the packet wins.
				if(member.Job == 2)
				{
					if(!m_SwordTeamReserveMemberList.ContainsKey(member.Guid))
					{
						m_SwordTeamReserveMemberList.Add(member.Guid, member);
					}
				}
				else if(!m_SwordTeamMemberList.ContainsKey(member.Guid)) {
					m_SwordTeamMemberList.Add(member.Guid, member);
				}
			}
		}

		// Counted after the split, so reserve members are excluded. For example, 5 valid guids
		// with 2 of them at Job 2 gives 3.
		m_formalNum = m_SwordTeamMemberList.Count;

		SortMemberListByJob(m_SwordTeamMemberList);
	}

	/// <summary>
	/// Uses the same reset, guard and parallel-array flow as the GC_SWORDTEAM_RET_INFO overload,
	/// reading a GC_SWORDTEAM_RET_OTHERINFO packet instead.
	/// </summary>
	public void UpdateData(ProtobufPacket.GC_SWORDTEAM_RET_OTHERINFO info)
	{
		CleanUp();
		if(info == null) {
			return;
		}
		
		if(info.swordteamGuid == ulong.MaxValue) {
			return;
		}
		
		SwordTeamGuid		= info.swordteamGuid;
		SwordTeamName			= info.swordteamName;
		SwordTeamChiefGuid	= info.swordteamChiefGuid;
		CreatDay = info.creatDay;
		SwordTeamScore = info.swordteamScore;
		Group = info.nGroup;
		PlaceInGroup = info.nPlaceInGroup;

		for(int i = 0; i < info.memberGuid.Count; ++i)
		{
			ulong memberGuid = info.memberGuid[i];
			
			if(memberGuid == ulong.MaxValue)
				continue;			
			
			SwordTeamMember member = new SwordTeamMember();
			member.Guid = memberGuid;
			
			if(info.memberName.Count > i)
				member.MemberName = info.memberName[i];
			
			if(info.memberVIP.Count > i)
				member.VIP = info.memberVIP[i];
			
			
			if(info.memberLevel.Count > i)
				member.Level = info.memberLevel[i];
			
			if(info.memberJob.Count > i) {
				member.Job = info.memberJob[i];
			}
			
			if(info.memberLastLogout.Count > i)
				member.LastLogout = info.memberLastLogout[i];
			
			if(info.memberProf.Count > i)
				member.Profession = info.memberProf[i];
			
			if (info.memberState.Count > i)
				member.State = info.memberState[i];
			
			if (info.combatval.Count > i)
				member.ComBatVal = info.combatval[i];
			
			if (info.PlayerSex.Count > i)
				member.Sex = info.PlayerSex[i];
			
			if (info.BodyId.Count > i)
				member.BodyId = info.BodyId[i];
			
			if (info.FaceId.Count > i)
				member.FaceId = info.FaceId[i];
			
			if (info.HairId.Count > i)
				member.HairId = info.HairId[i];
			
			if (info.WeaponId.Count > i)
				member.WeaponId = info.WeaponId[i];
			
			if (info.TalismanId.Count > i)
				member.TalismanId = info.TalismanId[i];
			
			if (info.WeaponRefineVisual.Count > i)
				member.WeaponRefineEffect = info.WeaponRefineVisual[i];
			
			if (info.BodyColorEffectVisual.Count > i)
				member.BodyColorEffectVisual = info.BodyColorEffectVisual[i];


			if(member.IsValid())
			{
				if(member.Job == 2)
				{
					// Members are inserted with Add and no key check, unlike in the other
					// overload. A guid repeated in the packet therefore makes Add throw
					// ArgumentException.
					m_SwordTeamReserveMemberList.Add(member.Guid, member);
				}
				else
					m_SwordTeamMemberList.Add(member.Guid, member);
			}
		}
		m_formalNum = m_SwordTeamMemberList.Count;
		
		SortMemberListByJob(m_SwordTeamMemberList);
	}

	/// <summary>
	/// Returns -1 for any guid not in the formal dictionary, reserve members included, since only
	/// m_SwordTeamMemberList is searched.
	/// </summary>
	public int GetMemberJob(ulong memberGuid)
	{
		int job = -1;
		
		SwordTeamMember member;
		if(m_SwordTeamMemberList.TryGetValue(memberGuid, out member) && member != null)
		{
			job = member.Job;
		}
		
		return job;
	}

	/// <summary>
	/// Returns 0 for anyone not in the formal dictionary, reserve members included.
	/// </summary>
	public int GetMemberLevel(ulong memberGuid)
	{
		int level = 0;
		
		SwordTeamMember member;
		if(m_SwordTeamMemberList.TryGetValue(memberGuid, out member) && member != null)
		{
			level = member.Level;
		}
		
		return level;
	}
	
	/// <summary>
	/// Returns null when there is no main player, or when the main player's GUID is not a key of
	/// the formal dictionary.
	/// </summary>
	public SwordTeamMember GetMainPlayerSwordTeamInfo()
	{
		SwordTeamMember member;
		if(ObjManager.MainPlayer != null
			&& SwordTeamMemberList.TryGetValue(ObjManager.MainPlayer.GUID, out member))
		{
			return member;
		}
		return null;
	}

	/// <summary>
	/// Reorders in place. Entries are copied to a list, sorted by ascending Job, then re-added to
	/// the same dictionary after Clear, so every holder of the reference sees the new order.
	/// List.Sort is not stable, so members with equal Job can come out in any relative order.
	/// </summary>
	protected Dictionary<ulong, SwordTeamMember> SortMemberListByJob(Dictionary<ulong, SwordTeamMember> dic) 
	{
		List<KeyValuePair<ulong, SwordTeamMember>> lst = new List<KeyValuePair<ulong, SwordTeamMember>>(dic);
		lst.Sort((KeyValuePair<ulong, SwordTeamMember> s1, KeyValuePair<ulong, SwordTeamMember> s2)=>{
			return s1.Value.Job.CompareTo(s2.Value.Job);
		});
		
		dic.Clear();
		foreach (var s in lst)
		{
			dic.Add(s.Key, s.Value);
		}
		return dic;
	}

	/// <summary>
	/// Uses the same in-place rebuild as SortMemberListByJob, ordering by State from largest to
	/// smallest; passing s2 before s1 to CompareTo gives the descending order.
	/// </summary>
	protected Dictionary<ulong, SwordTeamMember> SortMemberListByOnLine(Dictionary<ulong, SwordTeamMember> dic) 
	{
		List<KeyValuePair<ulong, SwordTeamMember>> lst = new List<KeyValuePair<ulong, SwordTeamMember>>(dic);
		lst.Sort((KeyValuePair<ulong, SwordTeamMember> s1, KeyValuePair<ulong, SwordTeamMember> s2)=>{
			return s2.Value.State.CompareTo(s1.Value.State); // biggest to smallest
		});
		
		dic.Clear();
		foreach (var s in lst)
		{
			dic.Add(s.Key, s.Value);
		}
		return dic;
	}

	/// <summary>
	/// Rebuilds the dictionary in place in descending VIP order.
	/// </summary>
	protected Dictionary<ulong, SwordTeamMember> SortMemberListByVIP(Dictionary<ulong, SwordTeamMember> dic) 
	{
		List<KeyValuePair<ulong, SwordTeamMember>> lst = new List<KeyValuePair<ulong, SwordTeamMember>>(dic);
		lst.Sort((KeyValuePair<ulong, SwordTeamMember> s1, KeyValuePair<ulong, SwordTeamMember> s2)=>{
			return s2.Value.VIP.CompareTo(s1.Value.VIP); // biggest to smallest
		});
		
		dic.Clear();
		foreach (var s in lst)
		{
			dic.Add(s.Key, s.Value);
		}
		return dic;
	}
	
	/// <summary>
	/// Rebuilds the dictionary in place in descending Level order.
	/// </summary>
	protected Dictionary<ulong, SwordTeamMember> SortMemberListByLevel(Dictionary<ulong, SwordTeamMember> dic) 
	{
		List<KeyValuePair<ulong, SwordTeamMember>> lst = new List<KeyValuePair<ulong, SwordTeamMember>>(dic);
		lst.Sort((KeyValuePair<ulong, SwordTeamMember> s1, KeyValuePair<ulong, SwordTeamMember> s2)=>{
			return s2.Value.Level.CompareTo(s1.Value.Level); // biggest to smallest
		});
		
		dic.Clear();
		foreach (var s in lst)
		{
			dic.Add(s.Key, s.Value);
		}
		return dic;
	}
	
	/// <summary>
	/// Builds a fresh dictionary in three parts. The first valid Job 0 member in enumeration order
	/// goes first, then the main player. Everyone else follows in the order of a SortedDictionary
	/// keyed by 200 minus Level and ordered by MySortU. The field is then pointed at the new
	/// dictionary, so a reference taken earlier from SwordTeamMemberList still holds the old
	/// instance, which is now empty.
	/// </summary>
	protected void SortByNewRule()
	{
		Dictionary<ulong, SwordTeamMember> newMemberList = new Dictionary<ulong,SwordTeamMember>();
		
		foreach(KeyValuePair<ulong, SwordTeamMember> kp in m_SwordTeamMemberList) {
			if(kp.Value.IsValid() && kp.Value.Job == 0) {
				newMemberList.Add(kp.Key, kp.Value);
				break;
			}
		}
		
		foreach(KeyValuePair<ulong, SwordTeamMember> kp in m_SwordTeamMemberList) {
			
			// The scan ends at the first entry that is already placed. The main player is
			// therefore added second only when enumerated before the chief placed above.
			if(newMemberList.ContainsKey(kp.Key))
				break;
			
			if(kp.Value.IsValid() && ObjManager.MainPlayer != null && kp.Key == ObjManager.MainPlayer.GUID) {
				newMemberList.Add(kp.Key, kp.Value);
				break;
			}
		}
		
		SortedDictionary<uint, SwordTeamMember> lst = new SortedDictionary<uint, SwordTeamMember>(new MySortU());
		
		foreach(KeyValuePair<ulong, SwordTeamMember> kp in m_SwordTeamMemberList) {
			if(newMemberList.ContainsKey(kp.Key))
				continue;			
			// The key turns higher levels into smaller numbers; for example, Level 60 gives 140
			// and Level 45 gives 155.
			lst.Add((uint)(200 - kp.Value.Level), kp.Value);
		}
		
		foreach(KeyValuePair<uint, SwordTeamMember> kp in lst) {
			newMemberList.Add(kp.Value.Guid, kp.Value);
		}
		
		m_SwordTeamMemberList.Clear();
		m_SwordTeamMemberList = newMemberList;
	}

	/// <summary>
	/// Leaves the chief guid unchanged when no valid member has Job 0. If several do, the last one
	/// enumerated wins.
	/// </summary>
	public void UpdateSwordTeamChiefGuid()
	{
		foreach(var item in m_SwordTeamMemberList)
		{
			if(item.Value.IsValid() && item.Value.Job == 0)
			{
				m_SwordTeamChiefGuid = item.Key;
			}
		}
	}

	/// <summary>
	/// Returns the name of the first valid Job 0 member in enumeration order, or an empty string
	/// when there is none.
	/// </summary>
	public string GetSwordTeamChiefName()
	{
		foreach(var item in m_SwordTeamMemberList)
		{
			if(item.Value.IsValid() && item.Value.Job == 0)
			{
				return item.Value.MemberName;
			}
		}
		return string.Empty;
	}
}
