/*
 * Keeps a local copy of one guild's data: its identity, notices, a formal and a reserve member
 * dictionary, per-job names and permission bits, and guild-war state. UpdateData rebuilds this
 * from a GC_GUILD_RET_INFO packet. It calls CleanUp first, then splits members into the two
 * dictionaries by job value, unpacks permission integers into bit arrays and sorts the formal
 * dictionary. Member queries, permission checks and the chief lookups read only the formal
 * dictionary. The sort methods refill the dictionary they are given instead of replacing it, so
 * callers holding GuildMemberList keep the same instance. MySort, MySortL and MySortU are
 * comparers that never report two values as equal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtobufPacket;
using Games;
using Games.GlobeDefine;
using UnityEngine;


public class Guild
{
    /// <summary>
    /// ulong.MaxValue marks "no guild": CleanUp sets it, and UpdateData stops early when the packet
    /// carries it.
    /// </summary>
    private ulong m_GuildGuid;
	private int m_CurGuildMissionData;
	private string m_GuildName;
    private int m_GuildLevel;
	private ulong m_GuildChiefGuid;
	private int m_nGuildVitality;                      //公会活跃度
	private int m_nGuildContribute;
	private int m_nGuildSceneID;
	/// <summary>
	/// Indexed by job value and sized by GuildJob.MaxJob; CleanUp does not reset it, so custom
	/// names persist until a later packet overwrites that index.
	/// </summary>
	private string[] m_JobName = new string[(int)GuildJob.MaxJob];
	/// <summary>
	/// Each job's BitArray stays null until SetAuthority first writes it, and every reader treats
	/// null as having no permissions; CleanUp does not reset this array.
	/// </summary>
	private BitArray[] m_Authority = new BitArray[(int)GuildJob.MaxJob];
	private string m_GuildNotice;
	private string m_GuildActivityNotice;

	/// <summary>
	/// Members whose job is GUILD_RESERVE_JOB go to m_GuildReserveMemberList instead. Both
	/// dictionaries are created once in CleanUp and only cleared afterwards, so references handed
	/// out by the properties stay valid.
	/// </summary>
	private Dictionary<ulong, GuildMember> m_GuildMemberList;
    private Dictionary<ulong, GuildMember> m_GuildReserveMemberList;
    private List<ulong> m_PreserveGuildList;

    public List<int> m_GuildAttrAddition = new List<int>();
    public List<int> m_GuildNewAttrAddition = new List<int>();

    /// <summary>
    /// Derived by UpdateData from each member's job value rather than read directly from the
    /// packet.
    /// </summary>
    private int m_formalNum;
    private int m_reservedNum;
    public bool m_bAcceptQuickJoin;

    //公会战赛相关
    public int m_nNextFormalBattleTime = -1;

    private List<GuildWarRankInfo> m_GuildWarRankList = new List<GuildWarRankInfo>();
    private List<GuildWarRankInfo> m_GuildWarPracticeInfo = new List<GuildWarRankInfo>();
    private GuildWarClashInfo m_GuildWarClashInfo = new GuildWarClashInfo();
    public GuildWarResult m_GuildWarRst = new GuildWarResult();

    private ulong m_GuildNewChiefGuid;
    private ulong m_GuildDemiseStartTime;

    public int m_nGuildWarPracticeNum;


	// Constructors
    public Guild()
	{
		// War-related state is reset only here and not in CleanUp, so it survives the CleanUp call
		// at the start of UpdateData.
		CleanUp();
        m_GuildWarClashInfo.CleanUp();
        m_GuildWarPracticeInfo.Clear();
        m_GuildWarRankList.Clear();
        m_GuildWarRst.CleanUp();
        m_nGuildWarPracticeNum = 0;
        m_GuildNewAttrAddition.Clear();
    }

    // Methods
	public void CleanUp()
	{
        // Vitality, contribute, scene id, notices, job names and permission bits are left as they
        // are, so they keep their old values unless UpdateData writes them again.
        m_GuildGuid = ulong.MaxValue;
		
        m_GuildName=string.Empty;
        m_GuildLevel = 0;
		m_GuildChiefGuid = ulong.MaxValue;
		m_CurGuildMissionData = 0;

		if(null == m_GuildMemberList)
			m_GuildMemberList = new Dictionary<ulong, GuildMember>();
		m_GuildMemberList.Clear();

        if (null == m_GuildReserveMemberList)
            m_GuildReserveMemberList = new Dictionary<ulong, GuildMember>();

        m_GuildReserveMemberList.Clear();

        // Every reset turns automatic acceptance of applications back on.
        AutoAcceptApply = true;

        m_formalNum = 0;
        m_reservedNum = 0;
	}

    #region 属性
    // Properites
    public ulong GuildGuid
	{
		get
		{
			return m_GuildGuid;
		}
		set
		{
            m_GuildGuid = value; 
		}
	}

	public int CurGuildMissionData
	{
		get
		{
			return m_CurGuildMissionData;
		}
		set
		{			
			m_CurGuildMissionData=value;
		}
	}
	
	public string GuildName
	{
		get
		{
            // 获取帮会名称
			return m_GuildName;
		}
		set
		{
            // 设置帮会名称
            m_GuildName = value;
		}
	}
    public int GuildLevel
    {
        get
        {
            return m_GuildLevel;
        }
        set
        {
            m_GuildLevel = value;
        }
    }
    public ulong GuildChiefGuid
	{
		get
		{
			return m_GuildChiefGuid;
		}
		set
		{
            m_GuildChiefGuid = value;
		}
	}
    public int GuildVitality
    {
        get
        {
            return m_nGuildVitality;
        }
        set
        {
            m_nGuildVitality = value;
        }
    }
    public int GuildContribute
    {
        get
        {
            return m_nGuildContribute;
        }
        set
        {
            m_nGuildContribute = value;
        }
    }
    public int GuildSceneID
    {
        get
        {
            return m_nGuildSceneID;
        }
        set
        {
            m_nGuildSceneID = value;
        }
    }

    public string GuildNotice
    {
        get
        {
            return m_GuildNotice;
        }
        set
        {
            m_GuildNotice = value;
        }
    }
    public string GuildActivityNotice
	{
		get
		{
            return m_GuildActivityNotice;	
		}
		set
		{
            m_GuildActivityNotice = value;
		}
	}
    public Dictionary<ulong, GuildMember> GuildMemberList
    {
        get
        {
            return m_GuildMemberList;
        }
    }    

    public Dictionary<ulong, GuildMember> GuildReserveMemberList
    {
        get
        {
            return m_GuildReserveMemberList;
        }
    }

    public List<ulong> PreserveGuildList
    {
        get
        {
            return m_PreserveGuildList;
        }
        set
        {
            m_PreserveGuildList = value;
        }
    }

	public bool AutoAcceptApply
	{
		set;
		get;
	}

    public int FormalMemberCount
    {
        get
        {
            return m_formalNum;
        }
        set
        {
            m_formalNum = value;
        }
    }

    public int ReservedMemberCount
    {
        get
        {
            return m_reservedNum;
        }
        set
        {
            m_reservedNum = value;
        }
    }
    #endregion

    /// <summary>
    /// Looks up the guild level table row for nLevel, with 0 as the second argument, and returns
    /// its MaxMemberCount, or 0 when no row exists for that level.
    /// </summary>
    public static int GetMaxMemberNum(int nLevel)
    {
        Games.Table.Tab_GuildLevelAttr data = Games.Table.TableManager.GetGuildLevelAttrByID(nLevel, 0);
        if(null != data)
            return data.MaxMemberCount;
        return 0;
    }

    /// <summary>
    /// An out-of-range job is ignored silently.
    /// </summary>
    public void SetJobName(int nJob, string szVal)
	{
		if((nJob<0)||(nJob>=m_JobName.Length))
			return;
		
		m_JobName[nJob]=szVal;
	}

    public string GetJobName(int nJob)
    {
		if((nJob<0)||(nJob>=m_JobName.Length))
			return string.Empty;
		
		// A null or empty stored name falls back to the default name from GlobeVar, so a guild's
		// own name replaces the default only when it is non-empty.
		string szName=m_JobName[nJob];
		if(string.IsNullOrEmpty(szName))
		{
            szName = GlobeVar.GetGuildJobName(nJob);
		}
		return szName;
	}

	/// <summary>
	/// Bit i of nVal becomes permission i for each i below GuildAuthIdx.MaxAuth. For example, nVal
	/// = 5 (binary 101) sets permissions 0 and 2 and clears the rest; bits at or above MaxAuth are
	/// ignored.
	/// </summary>
	public void SetAuthority( int nJob, int nVal )
	{
        if ((nJob < 0) || (nJob >= m_Authority.Length))
			return;
		
		// A 16-slot array is created the first time a job is written.
		if(null==m_Authority[nJob])
			m_Authority[nJob]=new BitArray(16);
		
		for(int i=0;i<(int)GuildAuthIdx.MaxAuth;i++)
		{
			int nFlag=(nVal>>i)&1;
			m_Authority[nJob].Set(i,1==nFlag);
		}
	}

	/// <summary>
	/// Returns the stored BitArray itself, so a caller that changes it changes the guild's
	/// permissions. Returns null for an out-of-range job or a job that was never set.
	/// </summary>
	public BitArray GetAuthority(int nJob)
	{
        if ((nJob < 0) || (nJob >= m_Authority.Length))
			return null;
		
		return m_Authority[nJob];
	}

	/// <summary>
	/// Packs the bits back into an int, the reverse of SetAuthority: after SetAuthority(j, 5) this
	/// returns 5. Only the low MaxAuth bits survive, and a bad or unset job gives 0.
	/// </summary>
	public int GetAuthorityIntValue(int nJob)
	{
		int nVal=0;
        if ((nJob < 0) || (nJob >= m_Authority.Length))
			return nVal;
		
		if(null==m_Authority[nJob])
			return nVal;
		
		for(int i=0;i<(int)GuildAuthIdx.MaxAuth;i++)
		{
			int nFlag=m_Authority[nJob].Get(i)?1:0;
			nVal|=(nFlag<<i);
		}
		return nVal;
	}

	/// <summary>
	/// Returns false for an out-of-range job, an out-of-range permission index, or a job whose bits
	/// were never set.
	/// </summary>
	public bool IsHaveAuthority(int nJob,int nAuthIdx )
	{
        if ((nJob < 0) || (nJob >= m_Authority.Length))
			return false;
		
		if((nAuthIdx < 0) || (nAuthIdx >= (int)GuildAuthIdx.MaxAuth))
			return false;
		
		BitArray am=m_Authority[nJob];
		if(null==am)
			return false;
		
		return am.Get(nAuthIdx);
	}

	public bool IsHaveAuthority(ulong memberGuid, int nAuthIdx)
	{
		// GetMemberJob returns -1 for any guid not in the formal dictionary, reserve members
		// included, so the range check reports that such members have no permission.
		int nJob=GetMemberJob(memberGuid);
		return IsHaveAuthority(nJob,nAuthIdx);
	}

    //GuildNewChiefGuid用于表现指定会长，GuildChiefGuid表现实际会长
    public ulong GuildNewChiefGuid
    {
        get
        {
            return m_GuildNewChiefGuid;
        }
        set
        {
            m_GuildNewChiefGuid = value;
        }
    }

    public ulong GuildDemiseStartTime
    {
        get
        {
            return m_GuildDemiseStartTime;
        }
        set
        {
            m_GuildDemiseStartTime = value;
        }
    }

    public List<GuildWarRankInfo> GuildWarRankList
    {
        get
        {
            return m_GuildWarRankList;
        }
    }

    public List<GuildWarRankInfo> GuildWarPracticeInfo
    {
        get
        {
            return m_GuildWarPracticeInfo;
        }
    }

    public GuildWarClashInfo GuildWarClashInfo
    {
        get
        {
            return m_GuildWarClashInfo;
        }
    }

    #region 更新数据
    public void UpdateData(ProtobufPacket.GC_GUILD_RET_INFO info)
	{
		CleanUp();
		
		// CleanUp has already run, so a null packet or a MaxValue guid leaves the object in the
		// empty "no guild" state.
		if (null == info)
			return;
		if (info.guildGuid == ulong.MaxValue)
			return;

        GuildGuid= info.guildGuid;

        GuildLevel = info.guildLevel;
		GuildName=info.guildName;
		GuildChiefGuid=info.guildChiefGuid;
		GuildVitality=info.guildVitality;
		GuildContribute=info.guildContribute;
		GuildSceneID=info.guildScene;
		GuildNotice=info.guildNotice;
		GuildActivityNotice=info.guildActivityNotice;

        m_formalNum = 0;
        m_reservedNum = 0;

		// Member fields arrive as parallel lists indexed by i. Each field is applied only when its
		// list reaches index i; otherwise the GuildMember keeps its default. Entries whose guid is
		// MaxValue are skipped.
		for(int i=0;i<info.memberGuid.Count;i++)
		{
            ulong memGuid = info.memberGuid[i];
			if(memGuid==ulong.MaxValue)
				continue;
			
			GuildMember gm=new GuildMember();
            gm.Guid = memGuid;
			
			if(info.memberName.Count>i)
				gm.MemberName=info.memberName[i];
			if(info.memberVIP.Count>i)
				gm.VIP=info.memberVIP[i];
			if(info.memberLevel.Count>i)
				gm.Level=info.memberLevel[i];
			if(info.memberJob.Count>i)
            {
				gm.Job=info.memberJob[i];
                // The job value alone decides between reserve and formal, and a member is counted
                // only when the packet supplies its job.
                if (gm.Job == (int)GuildJob.GUILD_RESERVE_JOB)
                {
                    ++m_reservedNum;
                }
                else
                {
                    ++m_formalNum;
                }
            }
			if(info.memberLastLogout.Count>i)
				gm.LastLogout= info.memberLastLogout[i];
			if(info.memberProf.Count>i)
				gm.Profession= info.memberProf[i];
			if(info.memberState.Count>i)
				gm.State= info.memberState[i];
			if(info.memberContirbute.Count>i)
				gm.Contribute=info.memberContirbute[i];
            if (info.memberHisContirbute.Count > i)
                gm.HistoryContribute = info.memberHisContirbute[i];
            if (info.combatval.Count > i)
                gm.ComBatVal = info.combatval[i];
            if (info.sex.Count > i)
                gm.Sex = info.sex[i];
            if (info.guildwarjoin.Count > i)
                gm.GuildWarJoinTime = info.guildwarjoin[i];

            // Dictionary.Add throws if the same guid appears twice among the valid members of one
            // packet.
            if (true == gm.IsValid())
            {
                if (gm.Job == (int)GuildJob.GUILD_RESERVE_JOB)
                {
                    m_GuildReserveMemberList.Add(gm.Guid, gm);
                }
                else
                {
                    m_GuildMemberList.Add(gm.Guid, gm);
                }
			}
				
		}

		// Both loops stop at the shorter of the packet list and the local array, so extra packet
		// entries are dropped.
		for(int i=0;i<info.guildAuthority.Count && i < m_Authority.Length;i++)
		{
			SetAuthority(i,info.guildAuthority[i]);
		}
		
		for(int i=0;i<info.guildjobName.Count && i< m_JobName.Length;i++)
		{
			SetJobName(i,info.guildjobName[i]);
		}

        m_GuildAttrAddition.Clear();
        for (int i = 0; i < info.guildAttrAddition.Count; i++)
        {
            m_GuildAttrAddition.Add(info.guildAttrAddition[i]);
        }

        m_GuildNewChiefGuid = info.demiseMemberGuid;
        m_GuildDemiseStartTime = info.demiseTime;
        // Any positive value turns quick join on.
        m_bAcceptQuickJoin = info.acceptQuickJoin > 0 ? true : false;
        
        // These four sorts run in place on the formal dictionary only. The Job sort (ascending)
        // runs last, so job order is the primary order of the result. The reserve dictionary is
        // left in packet order.
        SortMemberListByVIP(m_GuildMemberList, false);
        SortMemberListByLevel(m_GuildMemberList, false);
        SortMemberListByOnLine(m_GuildMemberList, false);
        SortMemberListByJob(m_GuildMemberList, false);

	}

    public void UpdateGuildAuthority(ProtobufPacket.GC_GUILD_UPDATE_AUTHORITY info)
    {
        // There is no length bound here; indexes past the array size are dropped inside
        // SetAuthority.
        for (int i = 0; i < info.authority.Count; i++)
        {
            SetAuthority(i, info.authority[i]);
        }
    }

    #endregion

    #region 获取会员属性
    /// <summary>
    /// These member getters search only the formal dictionary. An unknown guid gives an empty name,
    /// job -1, level 0 or contribute 0.
    /// </summary>
    public string GetMemberName( ulong memberGuid )
	{
		string nameVal=string.Empty;
		GuildMember gm;
		
		if( m_GuildMemberList.TryGetValue(memberGuid,out gm))
		{
			if(null!=gm)
				nameVal=gm.MemberName;
		}
		return nameVal;
	}
	
	public int GetMemberJob( ulong memberGuid )
	{
		int nVal=-1;
		GuildMember gm;
		if( m_GuildMemberList.TryGetValue(memberGuid,out gm))
		{
			if(null!=gm)
				nVal=gm.Job;
		}
		return nVal;
	}
	
	public int GetMemberLevel( ulong memberGuid )
	{
		int nVal=0;
		GuildMember gm;
		if( m_GuildMemberList.TryGetValue(memberGuid,out gm))
		{
			if(null!=gm)
				nVal=gm.Level;
		}
		return nVal;
	}
	
	public int GetMemberContribute( ulong memberGuid )
	{
		int nVal=0;
		GuildMember gm;
		if( m_GuildMemberList.TryGetValue(memberGuid,out gm))
		{
			if(null!=gm)
				nVal=gm.Contribute;
		}
		return nVal;
	}
    #endregion

    /// <summary>
    /// Returns null when there is no main player or the main player is not in the formal
    /// dictionary.
    /// </summary>
    public GuildMember GetMainPlayerGuildInfo()
    {
        GuildMember gm;
        if (null!= ObjManager.MainPlayer && GuildMemberList.TryGetValue(ObjManager.MainPlayer.GUID, out gm))
        {
            return gm;
        }
        return null;
    }

    #region 排序方法

    /// <summary>
    /// Each sort method copies the pairs into a list, sorts by one field, then clears and refills
    /// the passed dictionary and returns that same instance. With bReverse false, this one orders
    /// by Job ascending.
    /// </summary>
    public Dictionary<ulong, GuildMember> SortMemberListByJob(Dictionary<ulong, GuildMember> dic, bool bReverse)
    {
        List<KeyValuePair<ulong, GuildMember>> list = new List<KeyValuePair<ulong, GuildMember>>(dic);
        if (bReverse == false)
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s1.Value.Job.CompareTo(s2.Value.Job);
            }
            );
        }
        else
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s2.Value.Job.CompareTo(s1.Value.Job);
            }
            );
        }

        dic.Clear();
        foreach (KeyValuePair<ulong, GuildMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }
        return dic;
    }
    /// <summary>
    /// With bReverse false, higher State values come first. SortMemberListByOnline below uses the
    /// opposite direction for the same flag.
    /// </summary>
    public Dictionary<ulong, GuildMember> SortMemberListByOnLine(Dictionary<ulong, GuildMember> dic, bool bReverse)
    {
        List<KeyValuePair<ulong, GuildMember>> list = new List<KeyValuePair<ulong, GuildMember>>(dic);
        if (bReverse == false)
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s2.Value.State.CompareTo(s1.Value.State);
            }
            );
        }
        else
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s1.Value.State.CompareTo(s2.Value.State);
            }
            );
        }

        dic.Clear();
        foreach (KeyValuePair<ulong, GuildMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }
        return dic;
    }
    /// <summary>
    /// With bReverse false, higher VIP values come first.
    /// </summary>
    public Dictionary<ulong, GuildMember> SortMemberListByVIP(Dictionary<ulong, GuildMember> dic, bool bReverse)
    {
        List<KeyValuePair<ulong, GuildMember>> list = new List<KeyValuePair<ulong, GuildMember>>(dic);
        if (bReverse == false)
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s2.Value.VIP.CompareTo(s1.Value.VIP);
            }
            );
        }
        else
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s1.Value.VIP.CompareTo(s2.Value.VIP);
            }
            );
        }

        dic.Clear();
        foreach (KeyValuePair<ulong, GuildMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }
        return dic;
    }
    /// <summary>
    /// With bReverse false, higher levels come first.
    /// </summary>
    public Dictionary<ulong, GuildMember> SortMemberListByLevel(Dictionary<ulong, GuildMember> dic, bool bReverse)
    {
        List<KeyValuePair<ulong, GuildMember>> list = new List<KeyValuePair<ulong, GuildMember>>(dic);
        if (bReverse == false)
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s2.Value.Level.CompareTo(s1.Value.Level);
            }
            );
        }
        else
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s1.Value.Level.CompareTo(s2.Value.Level);
            }
            );
        }

        dic.Clear();
        foreach (KeyValuePair<ulong, GuildMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }
        return dic;
    }
    /// <summary>
    /// With bReverse false, higher ComBatVal values come first.
    /// </summary>
    public Dictionary<ulong, GuildMember> SortMemberListByCombat(Dictionary<ulong, GuildMember> dic, bool bReverse)
    {
        List<KeyValuePair<ulong, GuildMember>> list = new List<KeyValuePair<ulong, GuildMember>>(dic);
        if (bReverse == false)
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s2.Value.ComBatVal.CompareTo(s1.Value.ComBatVal);
            }
            );
        }
        else
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s1.Value.ComBatVal.CompareTo(s2.Value.ComBatVal);
            }
            );
        }

        dic.Clear();
        foreach (KeyValuePair<ulong, GuildMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }
        return dic;
    }
    /// <summary>
    /// Orders by HistoryContribute, not Contribute; with bReverse false, larger values come first.
    /// </summary>
    public Dictionary<ulong, GuildMember> SortMemberListByContirbute(Dictionary<ulong, GuildMember> dic, bool bReverse)
    {
        List<KeyValuePair<ulong, GuildMember>> list = new List<KeyValuePair<ulong, GuildMember>>(dic);
        if (bReverse == false)
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s2.Value.HistoryContribute.CompareTo(s1.Value.HistoryContribute);
            }
            );
        }
        else
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s1.Value.HistoryContribute.CompareTo(s2.Value.HistoryContribute);
            }
            );
        }

        dic.Clear();
        foreach (KeyValuePair<ulong, GuildMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }
        return dic;
    }
    /// <summary>
    /// With bReverse false, lower State values come first, the reverse of SortMemberListByOnLine.
    /// </summary>
    public Dictionary<ulong, GuildMember> SortMemberListByOnline(Dictionary<ulong, GuildMember> dic, bool bReverse)
    {
        List<KeyValuePair<ulong, GuildMember>> list = new List<KeyValuePair<ulong, GuildMember>>(dic);
        if (bReverse == false)
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s1.Value.State.CompareTo(s2.Value.State);
            }
            );
        }
        else
        {
            list.Sort(delegate(KeyValuePair<ulong, GuildMember> s1, KeyValuePair<ulong, GuildMember> s2)
            {
                return s2.Value.State.CompareTo(s1.Value.State);
            }
            );
        }

        dic.Clear();
        foreach (KeyValuePair<ulong, GuildMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }
        return dic;
    }

    //按新的排序规则排序
    public void SortByNewRule()
    {
        // Builds the new order in four passes: the first valid admin found, then the main player,
        // then every valid superadmin, then all remaining members by level from high to low. Each
        // later pass skips guids already placed.
        Dictionary<ulong, GuildMember> newDic = new Dictionary<ulong, GuildMember>();
        foreach (KeyValuePair<ulong, GuildMember> pair in m_GuildMemberList)
        {
            if (pair.Value.IsValid() && pair.Value.Job == (int)GuildJob.GUILD_ADMIN_JOB)
            {
                newDic.Add(pair.Key, pair.Value);
                // The break keeps only the first admin met.
                break;
            }
        }

        foreach (KeyValuePair<ulong, GuildMember> pair in m_GuildMemberList)
        {
            if (newDic.ContainsKey(pair.Key))
            {
                continue;
            }

            // The main player is placed here only if valid and not already placed as the admin.
            if (pair.Value.IsValid() && ObjManager.MainPlayer != null && pair.Key == ObjManager.MainPlayer.GUID)
            {
                newDic.Add(pair.Key, pair.Value);
                break;
            }
        }
        foreach (KeyValuePair<ulong, GuildMember> pair in m_GuildMemberList)
        {
            if (newDic.ContainsKey(pair.Key))
            {
                continue;
            }
            if (pair.Value.IsValid() && pair.Value.Job == (int)GuildJob.GUILD_SUPERADMIN_JOB)
            {
                newDic.Add(pair.Key, pair.Value);
            }
        }

        // 将其余成员按等级从大到小排序
        SortedDictionary<uint, GuildMember> sortList = new SortedDictionary<uint, GuildMember>(new MySortU());
        foreach (KeyValuePair<ulong, GuildMember> pair in m_GuildMemberList)
        {
            if (newDic.ContainsKey(pair.Key))
            {
                continue;
            }
            // The key is 200 minus level, so ascending key order gives descending level: level 80
            // maps to 120, which comes before level 60 at 140. Members with equal levels share a
            // key, but MySortU never returns 0, so both are kept.
            sortList.Add((uint)(200 - pair.Value.Level), pair.Value);
        }
        foreach (KeyValuePair<uint, GuildMember> pair in sortList)
        {
            newDic.Add(pair.Value.Guid, pair.Value);
        }
        m_GuildMemberList.Clear();
        // The same dictionary is refilled in the new order, so references taken earlier from
        // GuildMemberList see the sorted members.
        foreach (KeyValuePair<ulong, GuildMember> pair in newDic)
        {
            m_GuildMemberList.Add(pair.Key, pair.Value);
        }
    }
    #endregion

    #region 其他
    public static void AskGuildMissionData(bool forceSend = false)
    {
        PlayerData playerData = GameManager.PlayerDataPool;
        if (playerData == null)
            return;
		if(playerData.GuildInfo==null)
			return;
		if(!playerData.IsHaveGuild())
			return;
     
    }

    /// <summary>
    /// If several valid admins exist, the last one enumerated wins; with none, the chief guid is
    /// left unchanged.
    /// </summary>
    public void UpdateGuildChiefGuid()
    {
        foreach (KeyValuePair<ulong, GuildMember> pair in m_GuildMemberList)
        {
            if (pair.Value.IsValid() && pair.Value.Job == (int)GuildJob.GUILD_ADMIN_JOB)
            {
                m_GuildChiefGuid = pair.Key;
            }
        }
    }

    /// <summary>
    /// Returns the first valid admin's name, or an empty string if there is none.
    /// </summary>
    public string GetGuildChiefName()
    {
        foreach (KeyValuePair<ulong, GuildMember> pair in m_GuildMemberList)
        {
            if (pair.Value.IsValid() && pair.Value.Job == (int)GuildJob.GUILD_ADMIN_JOB)
            {
                return pair.Value.MemberName;
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// An out-of-range index reads as false, and writes to it are ignored.
    /// </summary>
    public bool GetTiShi(int nIndex)
    {
        if (nIndex >= 0 && nIndex < (int)GuildTiShiType.GUILD_TISHI_MAX)
        {
            return m_bTiShiArray[nIndex];
        }
        return false;
    }
    public void SetTiShi(int nIndex, bool bVal)
    {
        if (nIndex >= 0 && nIndex < (int)GuildTiShiType.GUILD_TISHI_MAX)
        {
            m_bTiShiArray[nIndex] = bVal;
        }
    }
    /// <summary>
    /// Field initializers run before the constructor body, so this array exists even though it is
    /// declared last.
    /// </summary>
    private bool[] m_bTiShiArray = new bool[(int)GuildTiShiType.GUILD_TISHI_MAX];
    #endregion
}

/// <summary>
/// Returns x - y but replaces 0 with -1, so no two values ever compare equal and a SortedDictionary
/// using it keeps entries with duplicate keys.
/// </summary>
public class MySort : IComparer<int>
{
    public int Compare(int x, int y)
    {
        int z = x - y;
        if (z == 0)
            z = -1;
        return z;
    }
}

/// <summary>
/// Returns 1 only when x &gt; y and -1 otherwise, equal values included, so it never reports
/// equality.
/// </summary>
public class MySortL : IComparer<long>
{
    public int Compare(long x, long y)
    {
        if (x > y)
            return 1;
        else
            return -1;
    }
}

/// <summary>
/// The uint subtraction wraps and the cast back to int restores the sign for nearby values: with x
/// = 150 and y = 160, x - y is 4294967286, which casts to -10. As in MySort, 0 becomes -1.
/// </summary>
public class MySortU : IComparer<uint>
{
    public int Compare(uint x, uint y)
    {
        int z = (int)(x - y);
        if (z == 0)
            z = -1;
        return z;
    }
}
