using System.Collections.Generic;

/// <summary>
/// One social list of the main player (friends, blacklist or recent contacts), keyed by guid.
/// Entries are kept as the same Relation instances for as long as the player stays in the list,
/// so windows holding one see later updates.
/// </summary>
public class RelationList
{
    private Dictionary<ulong, Relation> m_RelationDataList = new Dictionary<ulong, Relation>();

    public Dictionary<ulong, Relation> RelationDataList
    {
        get { return m_RelationDataList; }
    }

    /// <summary>
    /// The entries for display: online players first, then higher friendship points, then higher
    /// level.
    /// </summary>
    public List<Relation> SortedList
    {
        get
        {
            List<Relation> list = new List<Relation>(m_RelationDataList.Values);
            list.Sort(delegate(Relation a, Relation b)
            {
                bool aOnline = a.State == 1;
                bool bOnline = b.State == 1;
                if (aOnline != bOnline)
                {
                    return aOnline ? -1 : 1;
                }
                if (a.RelationPoint != b.RelationPoint)
                {
                    return b.RelationPoint.CompareTo(a.RelationPoint);
                }
                return b.Level.CompareTo(a.Level);
            });
            return list;
        }
    }

    public void CleanUp()
    {
        m_RelationDataList.Clear();
    }

    public int GetRelationNum()
    {
        return m_RelationDataList.Count;
    }

    public bool IsExist(ulong guid)
    {
        return m_RelationDataList.ContainsKey(guid);
    }

    /// <summary>
    /// The stored entry for guid, or null when the player is not in this list.
    /// </summary>
    public Relation GetTargetFriendInfo(ulong guid)
    {
        Relation relation;
        if (m_RelationDataList.TryGetValue(guid, out relation))
        {
            return relation;
        }
        return null;
    }

    /// <summary>
    /// Adds a valid relation. A player already in the list is refused, except for recent contacts
    /// (bRecentContact), where the newer contact data replaces the stored one and counts as
    /// added.
    /// </summary>
    public bool AddRelation(Relation relation, bool bRecentContact = false)
    {
        if (null == relation || !relation.IsValid())
        {
            return false;
        }
        Relation old;
        if (m_RelationDataList.TryGetValue(relation.Guid, out old))
        {
            if (!bRecentContact)
            {
                return false;
            }
            old.CopyFrom(relation);
            return true;
        }
        m_RelationDataList.Add(relation.Guid, relation);
        return true;
    }

    public bool DelRelation(ulong guid)
    {
        return m_RelationDataList.Remove(guid);
    }

    /// <summary>
    /// Writes newer data of a player already in the list into the stored entry; others are
    /// ignored.
    /// </summary>
    public void UpdateRelation(Relation relation)
    {
        if (null == relation)
        {
            return;
        }
        Relation old;
        if (m_RelationDataList.TryGetValue(relation.Guid, out old))
        {
            old.CopyFrom(relation);
        }
    }

    /// <summary>
    /// Gives the stored entry when the player is in the list, else the relation passed in, so the
    /// caller always works on the fullest data known. Returns whether the player is in the list.
    /// </summary>
    public bool TryUpdateFriendRelationInfo(Relation relation, out Relation result)
    {
        result = relation;
        if (null == relation)
        {
            return false;
        }
        Relation old;
        if (m_RelationDataList.TryGetValue(relation.Guid, out old))
        {
            result = old;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Syncs the list with the rows of the packet (one _GROUP_MEMBER per player). Rows for players
    /// already in the list update the stored entries, new rows are added. The friend list is sent
    /// whole, so its players missing from the packet are dropped; recent contacts
    /// (bRecentContact) keep them.
    /// </summary>
    public void UpdateRelationList(ProtobufPacket.GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST packet, bool bRecentContact = false)
    {
        if (null == packet)
        {
            return;
        }
        HashSet<ulong> received = new HashSet<ulong>();
        for (int i = 0; i < packet.members.Count; i++)
        {
            ProtobufPacket._GROUP_MEMBER row = packet.members[i];
            if (null == row || row.guid == ulong.MaxValue)
            {
                continue;
            }
            Relation relation = GetTargetFriendInfo(row.guid);
            if (null == relation)
            {
                relation = new Relation();
                relation.Guid = row.guid;
                m_RelationDataList.Add(relation.Guid, relation);
            }
            received.Add(relation.Guid);
            relation.Name = row.name;
            relation.Profession = row.prof;
            relation.Level = row.level;
            relation.State = row.state;
            relation.Group = row.groupId;
            relation.CombatNum = row.combat;
            relation.TimeInfo = row.TimeInfo;
            relation.VipLevel = row.Viplevel;
            relation.m_AvatarInfo.PlayerSex = row.Playersex;
        }
        if (bRecentContact)
        {
            return;
        }
        List<ulong> gone = new List<ulong>();
        foreach (ulong guid in m_RelationDataList.Keys)
        {
            if (!received.Contains(guid))
            {
                gone.Add(guid);
            }
        }
        for (int i = 0; i < gone.Count; i++)
        {
            m_RelationDataList.Remove(gone[i]);
        }
    }

    public void UpdateFriendRelationPoint(ulong guid, int point)
    {
        Relation relation = GetTargetFriendInfo(guid);
        if (null != relation)
        {
            relation.RelationPoint = (uint)point;
        }
    }

    /// <summary>
    /// Entry i of rewardstatus is milestone i; a value above 0 means taken.
    /// </summary>
    public void UpdateFriendPointRewardStatus(ProtobufPacket.GC_FRIENDPOINTVALUE_REWARDSTATUS_UPDATE packet)
    {
        if (null == packet)
        {
            return;
        }
        Relation relation = GetTargetFriendInfo(packet.friendGuid);
        if (null == relation)
        {
            return;
        }
        for (int i = 0; i < packet.rewardstatus.Count && i < relation.RelationPointRewards.Length; i++)
        {
            relation.RelationPointRewards[i] = packet.rewardstatus[i] > 0;
        }
    }

    /// <summary>
    /// Whether the friend's milestone reward at index has been taken; false for unknown friends
    /// and indexes.
    /// </summary>
    public bool GetFriendPointRewardStatusByIndex(int index, ulong guid)
    {
        Relation relation = GetTargetFriendInfo(guid);
        if (null == relation || index < 0 || index >= relation.RelationPointRewards.Length)
        {
            return false;
        }
        return relation.RelationPointRewards[index];
    }
}
