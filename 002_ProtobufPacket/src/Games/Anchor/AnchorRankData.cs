/*
 * Holds the entries of an anchor ranking as small data objects: an actor's ID and nick, and two
 * rank item types that share a rank from a common base class. Each rank item is filled in one step
 * by its Init and is then read-only from outside.
 */
using UnityEngine;
using System;

namespace Games.Anchor
{
    public class AnchorActorInfoItem
    {
        public int ID;
        public string Nick;
    }
    
    /// <summary>
    /// Rank can only be set by derived classes, since the field is protected and the property has
    /// no setter.
    /// </summary>
    public class RankItemBase
    {
        protected int m_Rank;

        public int Rank { get { return m_Rank; } }
    }

    public class AnchorActorRankItem : RankItemBase
    {
        protected string m_Nick;
        protected int m_Score = 0;
        public string Nick { get { return m_Nick; } }
        public int Score { get { return m_Score; } }

        public void Init(int rank, string nick, int score)
        {
            this.m_Rank = rank;
            this.m_Nick = nick;
            this.m_Score = score;
        }
    }

    public class AnchorUserRankItem : RankItemBase
    {
        protected ulong m_Guid;
        protected string m_Nick;
        protected int m_Score = 0;
        protected string m_ServerName;
        protected int m_VipLevel = 0;
        public ulong Guid { get { return m_Guid; } }
        public string Nick { get { return m_Nick; } }
        public int Score { get { return m_Score; } }
        public string ServerName { get { return m_ServerName; } }
        public int VipLevel { get { return m_VipLevel; } }

        /// <summary>
        /// Every field is overwritten on each call. Until Init runs, score and VIP level read 0 and
        /// the strings null. The guid comes last here, although it is the first field.
        /// </summary>
        public void Init(int rank, string nick, int score, string serverName,int vipLv ,ulong guid)
        {
            this.m_Rank = rank;
            this.m_Nick = nick;
            this.m_Score = score;
            this.m_ServerName = serverName;
            this.m_VipLevel = vipLv;
            this.m_Guid = guid;
        }
    }
}
