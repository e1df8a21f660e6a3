/*
 * One leaderboard row. Init checks the runtime type of the entry: an actor entry shows the actor
 * group with nick and score, and a user entry shows the user group with nick, score, VIP level and
 * server name. Both paths end in SetRankIcon, which sets the rank number and picks the medal icon.
 */
using UnityEngine;

using Games;
using Games.Anchor;

public class UIAnchorRankItem : UIAnchorRankItemBase
{

    public UILabel m_LblRank;
    public GameObject[] m_ObjRankIconArr;
    public GameObject m_ObjActorRoot;
    public GameObject m_objUserRoot;
    public UILabel mLblActorNick;
    public UILabel mLblActorScore;
    public UILabel mLblUserVipLv;
    public UILabel mLblUserNick;
    public UILabel mLblUserServer;
    public UILabel mLblUserScore;

    public RankItemBase m_RankItemData;

    public override void Init(RankItemBase rankItem)
    {
        base.Init(rankItem);
        m_RankItemData = rankItem;

        int rank = 0;
        string nick = string.Empty;
        int score = 0;
        string serverName = string.Empty;
        int vipLevel = 0;
        // An entry of neither type leaves both groups as they were and shows rank 0.
        if (rankItem is AnchorActorRankItem)
        {
            var actorItem = rankItem as AnchorActorRankItem;
            rank = actorItem.Rank;
            nick = actorItem.Nick;
            score = actorItem.Score;
            m_ObjActorRoot.SetActive(true);
            m_objUserRoot.SetActive(false);
            mLblActorNick.text = actorItem.Nick;
            mLblActorScore.text = actorItem.Score.ToString();
        }
        else if (rankItem is AnchorUserRankItem)
        {
            var userItem = rankItem as AnchorUserRankItem;
            rank = userItem.Rank;
            nick = userItem.Nick;
            score = userItem.Score;
            serverName = userItem.ServerName;
            vipLevel = userItem.VipLevel;
            m_ObjActorRoot.SetActive(false);
            m_objUserRoot.SetActive(true);
            mLblUserNick.text = userItem.Nick;
            mLblUserScore.text = userItem.Score.ToString();
            mLblUserVipLv.text = userItem.VipLevel.ToString();
            mLblUserServer.text = userItem.ServerName;
        }
        SetRankIcon(rank);
    }

    /// <summary>
    /// Icon i is shown only when rank equals i + 1, so with three icons rank 2 shows icon 1 and
    /// ranks 0 or 4 show none; the number label is set even without icons.
    /// </summary>
    void SetRankIcon(int rank)
    {
        m_LblRank.text = rank.ToString();
        if (null == m_ObjRankIconArr)
        {
            return;
        }
        for (int i = 0; i < m_ObjRankIconArr.Length; ++i)
        {
            m_ObjRankIconArr[i].SetActive(rank==i+1);
        }
    }
}
