/*
 * Fills one player ranking row, either a normal entry in a slot of the current page or the
 * player's own row. All labels are cleared first, so a null entry leaves a blank row. A player
 * guid of ulong.MaxValue makes a normal row stay blank. For the own row, that guid or a negative
 * stored self position shows the not-in-rank text.
 */
using Games.Item;
using Games;
using Games.GlobeDefine;
using UnityEngine;

public class GuildStuffFightPlayerRankItem : MonoBehaviour 
{
    public UILabel labelRank;
    public UILabel labelPlayerName;
    public UILabel labelTotalPoint;

    public UILabel labelNotInRank;

    public GameObject objSelfBG;
    public GameObject objHighLightBG;

    public void InitData(GuildStuffFight_PlayerRankData rankData, int pos, bool bSelfData)
    {
        labelRank.text = string.Empty;
        labelPlayerName.text = string.Empty;
        labelTotalPoint.text = string.Empty;
        if (null != labelNotInRank)
        {
            labelNotInRank.text = string.Empty;
        }

        if (rankData == null)
        {
            return;
        }

        if (bSelfData)
        {
            if (rankData.m_playerGuid == ulong.MaxValue || GuildStuffFightData.m_playerRankSelfPos < 0)
            {
                if (null != labelNotInRank)
                {
                    labelNotInRank.text = StrDictionary.GetDicByID(8654);
                }
            }
            else
            {
                // The stored self position is zero-based, so position 0 shows rank 1.
                labelRank.text = (GuildStuffFightData.m_playerRankSelfPos + 1).ToString();
                labelPlayerName.text = rankData.m_playerName;
                labelTotalPoint.text = rankData.m_point.ToString();
            }

            objSelfBG.SetActive(true);
            objHighLightBG.SetActive(false);
        }
        else
        {
            objSelfBG.SetActive(false);

            if (rankData.m_playerGuid == ulong.MaxValue)
            {
                return;
            }

            // Slot 0 of every page gets the highlight, not only rank 1.
            if (pos == 0)
            {
                objHighLightBG.SetActive(true);
            }

            // Five rows per page: page 0, slot 0 gives rank 1, and page 1, slot 4 gives rank 10.
            labelRank.text = (GuildStuffFightData.m_playerRankCurPage * 5 + pos + 1).ToString();
            labelPlayerName.text = rankData.m_playerName;
            labelTotalPoint.text = rankData.m_point.ToString();
        }
    }
}
