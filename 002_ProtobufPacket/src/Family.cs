/*
 * Keeps the client-side picture of a family, a second "union" family, the family event log and a
 * browsable family list, each rebuilt wholesale from a protobuf packet. The GC_FAMILY_RET_INFO
 * overload of Family.UpdateData calls CleanUp first, then fills the formal and reserve member
 * dictionaries from parallel per-member arrays, derives the missing-profession list and orders
 * members by job. The union and record overloads replace only their own collections. The Sort*
 * helpers copy a dictionary's pairs, sort them and refill the same dictionary instance.
 * FamilyList.UpdateData parses preview entries the same way and then orders them by name.
 */
using System;
using System.Collections.Generic;
using Games.Table;
using UnityEngine;

/// <summary>
/// 家族结构
/// </summary>
public partial class Family
{
    /// <summary>
    /// 家族记录
    /// </summary>
    public partial class FamilyRecord
    {
        /// <summary>
        /// One entry of the family event log, filled from a _FAMILYRECORD packet entry; m_Type
        /// holds a FAMILY_RECORD_EVENT value and m_RecordTime is the key SortRecords orders by.
        /// </summary>
        public int m_Type;
        public ulong m_OwnGuid;
        public string m_OwnName;
        public int m_OwnProfession;
        public int m_OwnSex;
        public string m_TargetName;
        public ulong m_RecordTime;
        /// <summary>
        /// m_itemId is set only by this initializer: neither CleanUp nor BuildFromProto touches it,
        /// so it keeps its value across both calls.
        /// </summary>
        public int m_itemId = 0;

        public FamilyRecord()
        {
            CleanUp();
        }

        /// <summary>
        /// Resets to the empty sentinels: ulong.MaxValue for the owner guid, -1 for profession and
        /// sex, and FAMILY_RECORD_NONE for the type.
        /// </summary>
        public void CleanUp()
        {
            m_Type = (int)FAMILY_RECORD_EVENT.FAMILY_RECORD_NONE;
            m_OwnGuid = ulong.MaxValue;
            m_OwnName = string.Empty;
            m_OwnProfession = -1;
            m_OwnSex = -1;
            m_TargetName = string.Empty;
            m_RecordTime = 0;
        }

        public void BuildFromProto(ProtobufPacket._FAMILYRECORD data)
        {
            // Copies each field straight from the packet with no checks; m_itemId is left as it
            // was.
            m_Type = data.type;
            m_OwnGuid = data.ownGuid;
            m_OwnName = data.ownName;
            m_OwnProfession = data.ownProfession;
            m_OwnSex = data.ownSex;
            m_TargetName = data.targetName;
            m_RecordTime = data.recordTime;
        }
    }

    ////////////成员变量
    private ulong m_FamilyGuid;
    /// <summary>
    /// The Union* fields describe a second family loaded by the GC_FAMILYUNION_RET_INFO overload of
    /// UpdateData, kept apart from the main family's fields.
    /// </summary>
    private ulong m_UnionFamilyGuid;

    private string m_FamilyName;
    private string m_UnionFamilyName;

    private ulong m_FamilyChiefGuid;
    private ulong m_UnionFamilyChiefGuid;

    private string m_FamilyNotice;
    /// <summary>
    /// Formal members keyed by guid, built by UpdateData from every valid member whose Job is not
    /// 5. It stays null until the constructor's CleanUp allocates it.
    /// </summary>
    private Dictionary<ulong, FamilyMember> m_FamilyMemberList = null;
    private Dictionary<ulong, FamilyMember> m_FamilyUnionMemberList = new Dictionary<ulong, FamilyMember>(); 
    /// <summary>
    /// Members whose Job is 5 go here instead of into m_FamilyMemberList, so GetMemberJob,
    /// GetMemberLevel, GetMainPlayerFamilyInfo and the formal count never see them.
    /// </summary>
    private Dictionary<ulong, FamilyMember> m_FamilyReserveMemberList = null;
    /// <summary>
    /// Size of m_FamilyMemberList after the last UpdateData; reserve members are not counted.
    /// </summary>
    private int m_formalNum = 0;
    private int m_CreatDay;
    private int m_MinFriendPointValue = 0;

    private bool m_OpenRecuit;
    private int m_RecuitCombat;
    /// <summary>
    /// One flag per profession index, taken from the packet by UpdateData.
    /// </summary>
    private List<bool> m_RecuitProfessionList = new List<bool>();
    /// <summary>
    /// Result of GetFamilyProList: true at an index means no formal member has that profession.
    /// </summary>
    private List<bool> m_ProfessionList = new List<bool>();
    /// <summary>
    /// Guids of union families, copied from the packet as they arrive.
    /// </summary>
    private List<ulong> m_UnionList = new List<ulong>();
    private List<FamilyRecord> m_FamilyRecordList = new List<FamilyRecord>();
    /////////////////////

    public Family()
    {
        CleanUp();
    }

    // 清空数据
    public void CleanUp()
    {
        // Guids use ulong.MaxValue as "none", the same sentinel UpdateData checks for.
        // FamilyNotice, CreatDay, OpenRecuit, RecuitCombat and m_FamilyRecordList are not reset
        // here.
        m_FamilyGuid = ulong.MaxValue;
        m_FamilyName = string.Empty;
        m_FamilyChiefGuid = ulong.MaxValue;

        m_UnionFamilyGuid = ulong.MaxValue;
        m_UnionFamilyName = string.Empty;
        m_UnionFamilyChiefGuid = ulong.MaxValue;

        // Each collection is allocated if null and otherwise cleared in place, so references
        // already handed out through the list properties see the emptied content.
        if (m_FamilyMemberList == null)
        {
            m_FamilyMemberList = new Dictionary<ulong, FamilyMember>();
        }
        m_FamilyMemberList.Clear();

        if (m_FamilyReserveMemberList == null)
        {
            m_FamilyReserveMemberList = new Dictionary<ulong, FamilyMember>();
        }
        m_FamilyReserveMemberList.Clear();

        if (m_RecuitProfessionList == null)
        {
            m_RecuitProfessionList = new List<bool>();
        }
        m_RecuitProfessionList.Clear();

        if (m_ProfessionList == null)
        {
            m_ProfessionList = new List<bool>();
        }
        m_ProfessionList.Clear();

        if (m_UnionList == null)
        {
            m_UnionList = new List<ulong>();
        }
        m_UnionList.Clear();

        if (m_FamilyUnionMemberList == null)
        {
            m_FamilyUnionMemberList = new Dictionary<ulong, FamilyMember>();
        }
        m_FamilyUnionMemberList.Clear();

        m_formalNum = 0;
        m_MinFriendPointValue = 0;
    }

    public ulong FamilyGuid
    {
        get { return m_FamilyGuid; }
        set { m_FamilyGuid = value; }
    }

    public ulong UnionFamilyGuid
    {
        get { return m_UnionFamilyGuid; }
        set { m_UnionFamilyGuid = value; }
    }

    public string FamilyName
    {
        get { return m_FamilyName; }
        set { m_FamilyName = value; }
    }

    public string UnionFamilyName
    {
        get { return m_UnionFamilyName; }
        set { m_UnionFamilyName = value; }
    }

    public ulong FamilyChiefGuid
    {
        get { return m_FamilyChiefGuid; }
        set { m_FamilyChiefGuid = value; }
    }

    public ulong UnionFamilyChiefGuid
    {
        get { return m_UnionFamilyChiefGuid; }
        set { m_UnionFamilyChiefGuid = value; }
    }

    public string FamilyNotice
    {
        get { return m_FamilyNotice; }
        set { m_FamilyNotice = value; }
    }

    /// <summary>
    /// Returns the dictionary itself, not a copy, so callers that add or remove entries change this
    /// object's state.
    /// </summary>
    public Dictionary<ulong, FamilyMember> FamilyMemberList
    {
        get { return m_FamilyMemberList; }
    }

    public Dictionary<ulong, FamilyMember> FamilyUnionMemberList
    {
        get { return m_FamilyUnionMemberList; }
    }

    public Dictionary<ulong, FamilyMember> FamilyReserveMemberList
    {
        get { return m_FamilyReserveMemberList; }
    }

    /// <summary>
    /// UpdateData sets this from the formal dictionary's size; the public setter lets it be
    /// overwritten independently of that dictionary.
    /// </summary>
    public int FormalMemberCount
    {
        get { return m_formalNum; }
        set { m_formalNum = value; }
    }

    public int CreatDay
    {
        get { return m_CreatDay; }
        set { m_CreatDay = value; }
    }

    public int MinFriendPointValue
    {
        get { return m_MinFriendPointValue; }
        set { m_MinFriendPointValue = value; }
    }

    public bool OpenRecuit
    {
        get { return m_OpenRecuit; }
        set { m_OpenRecuit = value; }
    }

    public int RecuitCombat
    {
        get { return m_RecuitCombat; }
        set { m_RecuitCombat = value; }
    }

    public List<bool> RecuitProfessionList
    {
        get { return m_RecuitProfessionList; }
    }

    public List<bool> ProfessionList
    {
        get { return m_ProfessionList; }
    }

    public List<ulong> UnionList
    {
        get { return m_UnionList; }
    }

    public List<FamilyRecord> FamilyRecordList
    {
        get { return m_FamilyRecordList; }
    }

    // 更新数据
    public void UpdateData(ProtobufPacket.GC_FAMILY_RET_INFO info)
    {
        // CleanUp runs before the null check, so a null packet or one with familyGuid equal to
        // ulong.MaxValue leaves the object in the "no family" state instead of keeping old data.
        CleanUp();
        if (info == null) return;
        if (info.familyGuid == ulong.MaxValue) return;

        FamilyGuid = info.familyGuid;
        FamilyName = info.familyName;
        FamilyChiefGuid = info.familyChiefGuid;
        FamilyNotice = info.familyNotice;
        CreatDay = info.creatDay;
        MinFriendPointValue = info.minFriendpointvalue;
        OpenRecuit = info.openRecuit;
        RecuitCombat = info.recuitCombat;

        // If every flag is false, the list becomes all true with the same length. Example:
        // [false,false,false] becomes [true,true,true], while [false,true,false] is copied
        // unchanged. An empty packet list stays empty.
        bool allzero = true;//发过来的都是0  说明有问题  默认发全选
        for (int i = 0; i < info.recuitProfession.Count; ++i)
        {
            if (info.recuitProfession[i])
                allzero = false;
        }

        for (int i = 0; i < info.recuitProfession.Count; ++i)
        {
            if (allzero == true)
                RecuitProfessionList.Add(true);
            else
                RecuitProfessionList.Add(info.recuitProfession[i]);
        }

        for (int i = 0; i < info.unionFamilyGuid.Count; ++i)
        {
            m_UnionList.Add(info.unionFamilyGuid[i]);
        }

        // Members arrive as parallel arrays indexed by position in memberGuid. Entries whose guid
        // is ulong.MaxValue are skipped, and each other array is read only if it is long enough,
        // so a shorter array leaves that FamilyMember property at its default.
        for (int i = 0; i < info.memberGuid.Count; ++i)
        {
            ulong guid = info.memberGuid[i];
            if (guid == ulong.MaxValue) continue;

            FamilyMember member = new FamilyMember();
            member.Guid = guid;

            if (info.memberName.Count > i) member.MemberName = info.memberName[i];
            if (info.memberVIP.Count > i) member.VIP = info.memberVIP[i];
            if (info.memberLevel.Count > i) member.Level = info.memberLevel[i];
            if (info.memberJob.Count > i)
            {
                member.Job = info.memberJob[i];
            }
            if (info.memberLastLogout.Count > i) member.LastLogout = info.memberLastLogout[i];
            if (info.memberProf.Count > i) member.Profession = info.memberProf[i];
            if (info.memberState.Count > i) member.State = info.memberState[i];
            if (info.combatval.Count > i) member.ComBatVal = info.combatval[i];
            if (info.PlayerSex.Count > i) member.Sex = info.PlayerSex[i];
            if (info.personlocation.Count > i) member.PersonLocation = info.personlocation[i];
            if (info.ispersonallow.Count > i) member.IsPersonAllow = info.ispersonallow[i];
            if (info.BodyId.Count > i) member.BodyId = info.BodyId[i];
            if (info.FaceId.Count > i) member.FaceId = info.FaceId[i];
            if (info.HairId.Count > i) member.HairId = info.HairId[i];
            if (info.WeaponId.Count > i) member.WeaponId = info.WeaponId[i];
            if (info.TalismanId.Count > i) member.TalismanId = info.TalismanId[i];
            if (info.isTempMember.Count > i) member.IsTempMember = info.isTempMember[i];
            if (info.WeaponRefineVisual.Count > i) member.WeaponRefineEffect = info.WeaponRefineVisual[i];
            if (info.weaponPolishVisual.Count > i) member.WeaponPolishVisual = info.weaponPolishVisual[i];
            if (info.BodyColorEffectVisual.Count > i) member.BodyColorEffectVisual = info.BodyColorEffectVisual[i];
            

            // Only members passing IsValid are stored, and Job 5 routes a member to the reserve
            // dictionary. Dictionary.Add throws if the packet repeats a guid within the same
            // dictionary.
            if (member.IsValid())
            {
                if (member.Job == 5)
                {
                    m_FamilyReserveMemberList.Add(member.Guid, member);
                }
                else
                {
                    m_FamilyMemberList.Add(member.Guid, member);
                }
            }
        }
        // Counts formal members only, never the reserve dictionary.
        m_formalNum = m_FamilyMemberList.Count;
        // GetFamilyProList returns a new list, so the instance cleared in CleanUp is replaced and
        // earlier ProfessionList references keep the old, empty one.
        m_ProfessionList = GetFamilyProList(m_FamilyMemberList);
        //按职务排序
        SortMemberListByJob(m_FamilyMemberList);
    }

    private void SortRecords()
    {
        // Orders records by m_RecordTime descending, newest first, casting each time to int before
        // subtracting. Lists with fewer than two entries are left alone.
        if (m_FamilyRecordList == null)  return;
        if (m_FamilyRecordList.Count < 2) return;

        m_FamilyRecordList.Sort(delegate(FamilyRecord a, FamilyRecord b)
        {
            return (int)b.m_RecordTime - (int)a.m_RecordTime;
        });
    }

    /// <summary>
    /// Looks only in the formal dictionary, so a reserve member or unknown guid yields -1.
    /// </summary>
    public int GetMemberJob(ulong memberGuid)
    {
        int job = -1;
        FamilyMember member;
        if (m_FamilyMemberList.TryGetValue(memberGuid, out member) && member != null)
        {
            job = member.Job;
        }
        return job;
    }

    /// <summary>
    /// Returns 0 for a guid not in the formal dictionary, the same scope as GetMemberJob.
    /// </summary>
    public int GetMemberLevel(ulong memberGuid)
    {
        int level = 0;
        FamilyMember member;
        if (m_FamilyMemberList.TryGetValue(memberGuid, out member) && member != null)
        {
            level = member.Level;
        }
        return level;
    }

    /// <summary>
    /// Finds the main player's entry by GUID in the formal dictionary. It returns null when there
    /// is no main player or the player is not a formal member.
    /// </summary>
    public FamilyMember GetMainPlayerFamilyInfo()
    {
        if(null != ObjManager.MainPlayer)
        {
            FamilyMember member;
            if(FamilyMemberList.TryGetValue(ObjManager.MainPlayer.GUID,out member))
            {
                return member;
            }
        }
        return null;
    }

    //取得家族名单中每个职业是否存在
    public List<bool> GetFamilyProList(Dictionary<ulong, FamilyMember> dic)
    {
        // For each profession index 0 to 4 it walks the dictionary. The first member with that
        // profession adds false and stops, and reaching the last member with no match adds true.
        // Example with professions {0,2}: [false,true,false,true,true]. An empty dictionary never
        // enters the inner loop and yields an empty list, not five entries.
        List<bool> bProList = new List<bool>();
        for (int i = 0; i < 5; i++)
        {
            int num = 0;
            foreach (KeyValuePair<ulong, FamilyMember> info in dic)
            {
                if (info.Value.Profession == i)
                {
                    bProList.Add(false);
                    break;
                }
                else if (num == dic.Count - 1)
                {
                    bProList.Add(true);
                    break;
                }
                num++;
            }
        }
        return bProList;
    }

    // 根据职务排序
    protected Dictionary<ulong, FamilyMember> SortMemberListByJob(Dictionary<ulong, FamilyMember> dic)
    {
        // Copies the pairs, sorts them by Job ascending, then clears and refills the same
        // dictionary instance, so the new order shows only through that dictionary's enumeration.
        // List.Sort is not stable, so members with equal Job keep no fixed relative order.
        List<KeyValuePair<ulong, FamilyMember>> list = new List<KeyValuePair<ulong, FamilyMember>>(dic);
        list.Sort(delegate(KeyValuePair<ulong, FamilyMember> s1, KeyValuePair<ulong, FamilyMember> s2)
        {
            return s1.Value.Job.CompareTo(s2.Value.Job);
        });

        dic.Clear();
        foreach (KeyValuePair<ulong, FamilyMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }

        return dic;
    }

    // 根据在线状态排序
    protected Dictionary<ulong, FamilyMember> SortMemberListByOnLine(Dictionary<ulong, FamilyMember> dic)
    {
        // Same copy, sort and refill steps as SortMemberListByJob, but descending by State because
        // s2 is compared to s1.
        List<KeyValuePair<ulong, FamilyMember>> list = new List<KeyValuePair<ulong, FamilyMember>>(dic);
        list.Sort(delegate(KeyValuePair<ulong, FamilyMember> s1, KeyValuePair<ulong, FamilyMember> s2)
        {
            return s2.Value.State.CompareTo(s1.Value.State);
        });

        dic.Clear();
        foreach (KeyValuePair<ulong, FamilyMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }

        return dic;
    }

    // 根据VIP等级排序
    protected Dictionary<ulong, FamilyMember> SortMemberListByVIP(Dictionary<ulong, FamilyMember> dic)
    {
        // Same refill steps, descending by VIP.
        List<KeyValuePair<ulong, FamilyMember>> list = new List<KeyValuePair<ulong, FamilyMember>>(dic);
        list.Sort(delegate(KeyValuePair<ulong, FamilyMember> s1, KeyValuePair<ulong, FamilyMember> s2)
        {
            return s2.Value.VIP.CompareTo(s1.Value.VIP);
        });

        dic.Clear();
        foreach (KeyValuePair<ulong, FamilyMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }

        return dic;
    }

    // 根据等级排序
    protected Dictionary<ulong, FamilyMember> SortMemberListByLevel(Dictionary<ulong, FamilyMember> dic)
    {
        // Same refill steps, descending by Level.
        List<KeyValuePair<ulong, FamilyMember>> list = new List<KeyValuePair<ulong, FamilyMember>>(dic);
        list.Sort(delegate(KeyValuePair<ulong, FamilyMember> s1, KeyValuePair<ulong, FamilyMember> s2)
        {
            return s2.Value.Level.CompareTo(s1.Value.Level);
        });

        dic.Clear();
        foreach (KeyValuePair<ulong, FamilyMember> pair in list)
        {
            dic.Add(pair.Key, pair.Value);
        }

        return dic;
    }

    // 根据战斗力排序
    public List<int> SortMemberListByCombat(Dictionary<ulong, FamilyMember> dic)
    {
        // Unlike the other sorts, this leaves the dictionary untouched and returns only the combat
        // values, highest first. Example: values 300, 900 and 500 give [900, 500, 300].
        List<KeyValuePair<ulong, FamilyMember>> list = new List<KeyValuePair<ulong, FamilyMember>>(dic);
        list.Sort(delegate(KeyValuePair<ulong, FamilyMember> s1, KeyValuePair<ulong, FamilyMember> s2)
        {
            return s2.Value.ComBatVal.CompareTo(s1.Value.ComBatVal);
        });

        List<int> listcombat = new List<int>();
        foreach (KeyValuePair<ulong, FamilyMember> pair in list)
        {
            listcombat.Add(pair.Value.ComBatVal);
        }

        return listcombat;
    }

    // 新规则排序  团长在最上面
    protected void SortByNewRule()
    {
        // Builds a new dictionary in display order: the first valid member with the chairman job,
        // then the main player's entry, then everyone else.
        Dictionary<ulong, FamilyMember> newDic = new Dictionary<ulong, FamilyMember>();
        foreach (KeyValuePair<ulong, FamilyMember> pair in m_FamilyMemberList)
        {
            if (pair.Value.IsValid() && pair.Value.Job == (int)FAMILY_MEMBER_JOB.FAMILY_JOB_CHAIRMAN)
            {
                newDic.Add(pair.Key, pair.Value);
                break;
            }
        }

        if (null != ObjManager.MainPlayer)
        {
            foreach (KeyValuePair<ulong, FamilyMember> pair in m_FamilyMemberList)
            {
                // The scan stops at the first entry already placed in newDic, so the main player
                // is added here only if met before that entry.
                if (newDic.ContainsKey(pair.Key)) break;

                if (pair.Value.IsValid() && pair.Key == ObjManager.MainPlayer.GUID)
                {
                    newDic.Add(pair.Key, pair.Value);
                    break;
                }
            }
        }

        // Remaining members are keyed by 200 minus Level and ordered by MySortU on that key. Level
        // 60 gives key 140 and level 80 gives 120, and a level above 200 wraps around to a very
        // large uint key.
        SortedDictionary<uint, FamilyMember> mySortedDictionary = new SortedDictionary<uint, FamilyMember>(new MySortU());
        foreach (KeyValuePair<ulong, FamilyMember> pair in m_FamilyMemberList)
        {
            if (newDic.ContainsKey(pair.Key)) continue;

            mySortedDictionary.Add((uint)(200 - pair.Value.Level), pair.Value);
        }

        foreach (KeyValuePair<uint, FamilyMember> pair in mySortedDictionary)
        {
            newDic.Add(pair.Value.Guid, pair.Value);
        }
        
        // The old dictionary is cleared before being replaced, so anything still holding the
        // previous FamilyMemberList reference sees it empty.
        m_FamilyMemberList.Clear();
        m_FamilyMemberList = newDic;
    }

    // 更新团长guid
    public void UpdateFamilyChiefGuid()
    {
        // Scans every entry without stopping, so with several chairman entries the last one
        // enumerated wins. With none, FamilyChiefGuid keeps its earlier value.
        foreach (KeyValuePair<ulong, FamilyMember> pair in m_FamilyMemberList)
        {
            if (pair.Value.IsValid() && pair.Value.Job == (int)FAMILY_MEMBER_JOB.FAMILY_JOB_CHAIRMAN)
            {
                FamilyChiefGuid = pair.Key;
            }
        }
    }

    // 获取团长名字
    public string GetFamilyChiefName()
    {
        // Returns the first valid chairman's name in enumeration order, or an empty string when
        // none is found.
        foreach (KeyValuePair<ulong, FamilyMember> pair in m_FamilyMemberList)
        {
            if (pair.Value.IsValid() && pair.Value.Job == (int)FAMILY_MEMBER_JOB.FAMILY_JOB_CHAIRMAN)
            {
                return pair.Value.MemberName;
            }
        }
        return string.Empty;
    }

    // 获取当前家族好友度工资百分比
    public string GetMinFriendPointFactor()
    {
        // Looks for the table entry whose [MinValue, MaxValue) range holds MinFriendPointValue,
        // checking only the first row of each non-empty entry. i counts non-empty entries passed
        // over without a match.
        float factor = 0.0f;
        int i = 0;


        foreach (KeyValuePair<int, List<Games.Table.Tab_FamilyFriendPointFactor>> pair in Games.Table.TableManager.GetFamilyFriendPointFactor())
        {
            if (pair.Value.Count > 0)
            {
                if (MinFriendPointValue >= pair.Value[0].MinValue && MinFriendPointValue < pair.Value[0].MaxValue)
                {
                    factor = pair.Value[0].Factor;
                    break;
                }
                i = i + 1;
            }
        }

        // This fallback runs when i reached the table's entry count with no factor, meaning every
        // entry was non-empty and none matched. It then reads the row with ID i-1, but only if
        // that is above 0. With a single-entry table i-1 is 0, so the fallback is skipped and the
        // result is "0%".
        if (i == Games.Table.TableManager.GetFamilyFriendPointFactor().Count && factor == 0.0f)
        {
            i = i - 1;
            if (i > 0 && i < Games.Table.TableManager.GetFamilyFriendPointFactor().Count)
            {
                Games.Table.Tab_FamilyFriendPointFactor info = Games.Table.TableManager.GetFamilyFriendPointFactorByID(i, 0);

                if (null != info)
                    factor = info.Factor;
            }
        }


        // Rounds the fraction to a whole percent by adding 0.5 before truncating. A factor of
        // 0.125 gives 13 and the string "13%", and 0.15 gives "15%".
        int value2 = (int)(factor * 100.0f + 0.5f);
        return value2 + "%";
    }


    // 更新数据
    public void UpdateData(ProtobufPacket.GC_FAMILYUNION_RET_INFO info)
    {
        // Only the union member dictionary is reset here; the main family's data is untouched. On
        // a null packet or a ulong.MaxValue guid the members end up empty, while UnionFamilyGuid,
        // UnionFamilyName and UnionFamilyChiefGuid keep their previous values.
        if (m_FamilyUnionMemberList == null)
        {
            m_FamilyUnionMemberList = new Dictionary<ulong, FamilyMember>();
        }
        m_FamilyUnionMemberList.Clear(); 

        if (info == null || info.familyGuid == ulong.MaxValue)
        {
            return;
        }

        UnionFamilyGuid = info.familyGuid;
        UnionFamilyName = info.familyName;
        UnionFamilyChiefGuid = info.familyChiefGuid;

        // Uses the same parallel-array parsing as the main-family overload, except that
        // isTempMember is not read and Job 5 members are not split off: every valid member goes
        // into the union dictionary.
        for (int i = 0; i < info.memberGuid.Count; ++i)
        {
            ulong guid = info.memberGuid[i];
            if (guid == ulong.MaxValue) continue;

            FamilyMember member = new FamilyMember();
            member.Guid = guid;

            if (info.memberName.Count > i) member.MemberName = info.memberName[i];
            if (info.memberVIP.Count > i) member.VIP = info.memberVIP[i];
            if (info.memberLevel.Count > i) member.Level = info.memberLevel[i];
            if (info.memberJob.Count > i)
            {
                member.Job = info.memberJob[i];
            }
            if (info.memberLastLogout.Count > i) member.LastLogout = info.memberLastLogout[i];
            if (info.memberProf.Count > i) member.Profession = info.memberProf[i];
            if (info.memberState.Count > i) member.State = info.memberState[i];
            if (info.combatval.Count > i) member.ComBatVal = info.combatval[i];
            if (info.PlayerSex.Count > i) member.Sex = info.PlayerSex[i];
            if (info.personlocation.Count > i) member.PersonLocation = info.personlocation[i];
            if (info.ispersonallow.Count > i) member.IsPersonAllow = info.ispersonallow[i];
            if (info.BodyId.Count > i) member.BodyId = info.BodyId[i];
            if (info.FaceId.Count > i) member.FaceId = info.FaceId[i];
            if (info.HairId.Count > i) member.HairId = info.HairId[i];
            if (info.WeaponId.Count > i) member.WeaponId = info.WeaponId[i];
            if (info.TalismanId.Count > i) member.TalismanId = info.TalismanId[i];
            if (info.WeaponRefineVisual.Count > i) member.WeaponRefineEffect = info.WeaponRefineVisual[i];
            if (info.weaponPolishVisual.Count > i) member.WeaponPolishVisual = info.weaponPolishVisual[i];
            if (info.BodyColorEffectVisual.Count > i) member.BodyColorEffectVisual = info.BodyColorEffectVisual[i];


            if (member.IsValid())
            {
                m_FamilyUnionMemberList.Add(member.Guid, member);
            }
        }

        SortMemberListByJob(m_FamilyUnionMemberList);
    }

    public void UpdateData(ProtobufPacket.GC_RET_FAMILYRECORD info)
    {
        // The record list is rebuilt from scratch on every packet. Entries are in packet order
        // until SortRecords puts the newest first.
        if (m_FamilyRecordList == null) 
            m_FamilyRecordList = new List<FamilyRecord>();

        m_FamilyRecordList.Clear();
        if (info.familyRecord.Count > 0)
        {
            for (int i = 0; i < info.familyRecord.Count; i++)
            {
                FamilyRecord record = new FamilyRecord();
                record.BuildFromProto(info.familyRecord[i]);

                FamilyRecordList.Add(record);
            }
        }

        // 按发生时间排序
        SortRecords();
   }
}

/// <summary>
/// 家族参观列表
/// </summary>
public class FamilyList
{
    /// <summary>
    /// Preview entries for the family browsing list; CleanUp allocates it and UpdateData refills it
    /// in place.
    /// </summary>
    private List<FamilyPreviewInfo> m_FamilyInfoList;

    public FamilyList()
    {
        CleanUp();
    }

    // 清空数据
    public void CleanUp()
    {
        if (m_FamilyInfoList == null)
        {
            m_FamilyInfoList = new List<FamilyPreviewInfo>();
        }
        m_FamilyInfoList.Clear();
    }

    /// <summary>
    /// The setter can swap in another list, and CleanUp allocates a fresh one if it was set to
    /// null.
    /// </summary>
    public List<FamilyPreviewInfo> FamilyInfoList
    {
        get { return m_FamilyInfoList; }
        set { m_FamilyInfoList = value; }
    }

    // 更新数据
    public void UpdateData(ProtobufPacket.GC_FAMILY_RET_LIST list)
    {
        // Entries arrive as parallel arrays indexed by position in familyGuid. Guids equal to
        // ulong.MaxValue are skipped, and any other array too short for index i leaves that
        // FamilyPreviewInfo property at its default.
        m_FamilyInfoList.Clear();
        for (int i = 0; i < list.familyGuid.Count; ++i)
        {
            FamilyPreviewInfo previewInfo = new FamilyPreviewInfo();
            previewInfo.FamilyGuid = list.familyGuid[i];
            if (previewInfo.FamilyGuid == ulong.MaxValue)
            {
                continue;
            }

            if (i < list.familyName.Count)
            {
                previewInfo.FamilyName = list.familyName[i];
            }
            if (i < list.familyChiefName.Count)
            {
                previewInfo.FamilyChiefName = list.familyChiefName[i];
            }
            if (i < list.familyMemberNum.Count)
            {
                previewInfo.FamilyCurMemberNum = list.familyMemberNum[i];
            }
            if (i < list.familyCombat.Count)
            {
                previewInfo.FamilyCombatValue = list.familyCombat[i];
            }
            if (i < list.openRecuit.Count)
            {
                previewInfo.OpenRecuit = list.openRecuit[i];
            }
            if (i < list.familyChiefGuid.Count)
            {
                previewInfo.FamilyChiefGuid = list.familyChiefGuid[i];
            }
            if (i < list.recuitCombat.Count)
            {
                previewInfo.RecuitCombatValue = list.recuitCombat[i];
            }
            if (i < list.professionQY.Count)
            {
                previewInfo.ProfessionQY = list.professionQY[i];
            }
            if (i < list.professionTY.Count)
            {
                previewInfo.ProfessionTY = list.professionTY[i];
            }
            if (i < list.professionGW.Count)
            {
                previewInfo.ProfessionGW = list.professionGW[i];
            }
            if (i < list.professionHH.Count)
            {
                previewInfo.ProfessionHH = list.professionHH[i];
            }
            if (i < list.professionFX.Count)
            {
                previewInfo.ProfessionFX = list.professionFX[i];
            }

            m_FamilyInfoList.Add(previewInfo);
        }
        // Sorts m_FamilyInfoList in place by name; the returned copy is not used here.
        FamilySort(m_FamilyInfoList);
    }

    public static List<FamilyPreviewInfo> FamilySort(List<FamilyPreviewInfo> dic)
    {
        // Sorts a copy by FamilyName, then clears the passed list and refills it in that order.
        // The caller's list is reordered in place, and the returned list is a separate instance
        // holding the same sorted items. Null input returns null.
        if (null == dic) return null;

        List<FamilyPreviewInfo> list = new List<FamilyPreviewInfo>(dic);
        list.Sort(delegate(FamilyPreviewInfo s1, FamilyPreviewInfo s2)
        {
            // Ordinal-by-culture string order on the name; a null FamilyName sorts first.
            return string.Compare(s1.FamilyName, s2.FamilyName);
        });

        dic.Clear();
        foreach (var pair in list)
        {
            dic.Add(pair);
        }
        return list;
    }
}
