/*
 * Fills one guild ranking row, either a normal entry in a slot of the current page or the player's
 * own guild row. All labels are cleared first, so a null entry leaves a blank row. A guild guid of
 * ulong.MaxValue makes a normal row stay blank. For the own row, that guid or a negative stored
 * self position shows the not-in-rank text instead of figures.
 */
using UnityEngine;

public class GuildStuffFightGuildRankItem : MonoBehaviour 
{
    public UILabel labelRank;
    public UILabel labelGuildName;
    public UILabel labelServerName;
    public UILabel labelTotalPoint;

    public UILabel labelNotInRank;

    public GameObject objSelfBG;
    public GameObject objHighLightBG;

    public void InitData(GuildStuffFight_GuildRankData rankData, int pos, bool bSelfData)
    {
        labelRank.text = string.Empty;
        labelGuildName.text = string.Empty;
        labelServerName.text = string.Empty;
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
            if (rankData.m_guildGuid == ulong.MaxValue || GuildStuffFightData.m_guildRankSelfPos < 0)
            {
                if (labelNotInRank != null)
                {
                    labelNotInRank.text = StrDictionary.GetDicByID(8653);
                }
            }
            else
            {
                // The stored self position is zero-based, so position 0 shows rank 1.
                labelRank.text = (GuildStuffFightData.m_guildRankSelfPos + 1).ToString();
                labelGuildName.text = rankData.m_guildName;
                labelServerName.text = rankData.m_serverName;
                labelTotalPoint.text = rankData.m_point.ToString();
            }

            objSelfBG.SetActive(true);
            objHighLightBG.SetActive(false);
        }
        else
        {
            objSelfBG.SetActive(false);

            if (rankData.m_guildGuid == ulong.MaxValue)
            {
                return;
            }

            if (pos == 0)
            {
                // Slot 0 of every page gets the highlight, not only rank 1.
                objHighLightBG.SetActive(true);
            }

            // Rank is page times 5 plus slot plus 1, for five rows per page; page 2, slot 3 gives
            // 14.
            labelRank.text = (GuildStuffFightData.m_guildRankCurPage * 5 + pos + 1).ToString();
            labelGuildName.text = rankData.m_guildName;
            labelServerName.text = rankData.m_serverName;
            labelTotalPoint.text = rankData.m_point.ToString();
        }
    }
}
