/*
 * Displays one line's stuff counts and guild member count and lets the player ask for that line's
 * team info. InitData stores the zero-based line number, which is shown as lineNum + 1 and later
 * sent as instID. Outside the big world, a click opens a confirm box whose OK moves the player to
 * the big-world main city and closes the activity window. Inside the big world, the click sends an
 * info request with reqType 1.
 */
using Games.Item;
using Games;
using Games.GlobeDefine;
using UnityEngine;

public class GuildStuffFightLineInfo : MonoBehaviour
{
    public UILabel labelLineNum;
    public UILabel labelStuffCountLow;
    public UILabel labelStuffCountMid;
    public UILabel labelStuffCountHigh;

    public UILabel labelGuildMemberCount;

    public UIButton btnShowTeam;

    /// <summary>
    /// Stays -1 until InitData runs, so a click before that sends instID -1.
    /// </summary>
    int m_lineNum = -1;

    public void InitData(int lineNum, GuildStuffFight_GuildInstInfo instInfo)
    {
        labelLineNum.text = StrDictionary.GetClientDictionaryString("#{8451}", lineNum + 1);

        labelStuffCountLow.text = StrDictionary.GetClientDictionaryString("#{8455}", instInfo.m_stuffData.m_stuffCountLow);
        labelStuffCountMid.text = StrDictionary.GetClientDictionaryString("#{8454}", instInfo.m_stuffData.m_stuffCountMid);
        labelStuffCountHigh.text = StrDictionary.GetClientDictionaryString("#{8453}", instInfo.m_stuffData.m_stuffCountHigh);

        labelGuildMemberCount.text = StrDictionary.GetClientDictionaryString("#{8456}", instInfo.m_memberCount);

        m_lineNum = lineNum;
    }

    public void OnClickShowTeamInfo()
    {
        if (!GameManager.IsInBigWorld)
        {
            MessageBoxController.OpenOKCancelBox(8758, 2, OnClickGoTOBW, null, -1, -1, MessageBoxController.PASSWORD.INVALID);
        }
        else
        {
            CG_GSF_REQINFO_PAK pak = new CG_GSF_REQINFO_PAK();
            pak.data.instID = m_lineNum;
            pak.data.reqType = 1;
            pak.SendPacket();
        }
    }

    void OnClickGoTOBW()
    {
        GameManager.ChangeToBigWorldMainCity();
        UIManager.CloseUI(UIInfo.GuildStuffFight);
    }
}
