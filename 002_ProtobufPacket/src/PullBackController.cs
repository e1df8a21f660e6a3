/*
 * Drives the returning-player reward page from the player's common data and flags and from the
 * game config. IsShowPullBack and IsShowPullBackRedDot let callers decide whether the page and its
 * dot appear. UpdatePullBack redraws the page each time it is enabled. The two click handlers
 * check the same flags before asking the server. Progress comes only from CD_BACK_LOGIN_ID, capped
 * at DayCount days.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// Returning player ("pull back") page of the welfare window: the return bonus, and one login
/// reward per day for m_BackLoginDay days (the rewards of each day come from the game config).
/// CD_BACK_LOGIN_ID counts the login rewards taken; the CF_BACK_* flags say what was taken today.
/// </summary>
public class PullBackController : MonoBehaviour
{
    private const int DayCount = 5;     // the config holds rewards for five days

    /// <summary>
    /// Indexed by day from 0. m_DayGotMarks pairs with it by index and may be shorter, since
    /// UpdatePullBack checks its length.
    /// </summary>
    public UILabel[] m_DayAwardLabels;
    public GameObject[] m_DayGotMarks;
    public GameObject m_LoginAwardBtn;
    public GameObject m_BonusBtn;
    public GameObject m_RechargeGotMark;

    void OnEnable()
    {
        UpdatePullBack();
    }

    /// <summary>
    /// A returning player is one who stayed away at least m_BackActiveDay days; the page stays
    /// while login rewards are left.
    /// </summary>
    public static bool IsShowPullBack()
    {
        if (!GlobeVar._GameConfig.m_IsOpenPullBack || null == ObjManager.MainPlayer)
        {
            return false;
        }
        if (PlayerCommonData.GetCommonData(COMMONDATA.CD_LEAVE_DAY) < GlobeVar._GameConfig.m_BackActiveDay)
        {
            return false;
        }
        // With m_BackLoginDay at 7 the count is capped at 5, so once CD_BACK_LOGIN_ID reaches 5
        // the page is hidden even if the bonus was never taken.
        return PlayerCommonData.GetCommonData(COMMONDATA.CD_BACK_LOGIN_ID) < GetLoginDayCount();
    }

    public static bool IsShowPullBackRedDot()
    {
        if (!IsShowPullBack())
        {
            return false;
        }
        // The dot shows while either the return bonus or today's login reward is still untaken.
        return !PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_BACK_BONUS_GET)
            || !PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_BACK_LOGIN_GET);
    }

    static int GetLoginDayCount()
    {
        return Mathf.Min(GlobeVar._GameConfig.m_BackLoginDay, DayCount);
    }

    static string GetDayAwardText(int nDay)
    {
        GameStruct_GameConfig config = GlobeVar._GameConfig;
        int[] award;
        switch (nDay)
        {
            case 0: award = new int[] { config.m_BackLogin1_Gold, config.m_BackLogin1_Silver, config.m_BackLogin1_BindYB, config.m_BackLogin1_ItemId1, config.m_BackLogin1_ItemCount1, config.m_BackLogin1_ItemId2, config.m_BackLogin1_ItemCount2 }; break;
            case 1: award = new int[] { config.m_BackLogin2_Gold, config.m_BackLogin2_Silver, config.m_BackLogin2_BindYB, config.m_BackLogin2_ItemId1, config.m_BackLogin2_ItemCount1, config.m_BackLogin2_ItemId2, config.m_BackLogin2_ItemCount2 }; break;
            case 2: award = new int[] { config.m_BackLogin3_Gold, config.m_BackLogin3_Silver, config.m_BackLogin3_BindYB, config.m_BackLogin3_ItemId1, config.m_BackLogin3_ItemCount1, config.m_BackLogin3_ItemId2, config.m_BackLogin3_ItemCount2 }; break;
            case 3: award = new int[] { config.m_BackLogin4_Gold, config.m_BackLogin4_Silver, config.m_BackLogin4_BindYB, config.m_BackLogin4_ItemId1, config.m_BackLogin4_ItemCount1, config.m_BackLogin4_ItemId2, config.m_BackLogin4_ItemCount2 }; break;
            case 4: award = new int[] { config.m_BackLogin5_Gold, config.m_BackLogin5_Silver, config.m_BackLogin5_BindYB, config.m_BackLogin5_ItemId1, config.m_BackLogin5_ItemCount1, config.m_BackLogin5_ItemId2, config.m_BackLogin5_ItemCount2 }; break;
            default: return string.Empty;
        }
        // -1 marks an unset reward part.
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        // Indexes 0 to 2 are the Gold, Silver and BindYB amounts, printed as bare numbers; with
        // 100, 0 and 50 the text starts "100 50".
        for (int i = 0; i < 3; i++)
        {
            if (award[i] > 0)
            {
                text.Append(award[i]).Append(' ');
            }
        }
        // Indexes 3 to 6 are two item id and count pairs, read as (3,4) and (5,6). An id with no
        // CommonItem row, or a count of 0 or less, adds nothing.
        for (int i = 3; i < 7; i += 2)
        {
            Tab_CommonItem tabItem = TableManager.GetCommonItemByID(award[i], 0);
            if (null != tabItem && award[i + 1] > 0)
            {
                text.Append(tabItem.Name).Append('x').Append(award[i + 1]).Append(' ');
            }
        }
        // Trim removes the space left after the last part; a day with nothing set gives an empty
        // string.
        return text.ToString().Trim();
    }

    public void UpdatePullBack()
    {
        int nGotCount = PlayerCommonData.GetCommonData(COMMONDATA.CD_BACK_LOGIN_ID);
        int nDayCount = GetLoginDayCount();
        for (int i = 0; i < m_DayAwardLabels.Length; i++)
        {
            // Labels past the capped day count are hidden, though their text is still filled in.
            m_DayAwardLabels[i].gameObject.SetActive(i < nDayCount);
            m_DayAwardLabels[i].text = GetDayAwardText(i);
            if (i < m_DayGotMarks.Length)
            {
                // Marks the days already taken: with nGotCount at 2, days 0 and 1 are marked.
                m_DayGotMarks[i].SetActive(i < nGotCount);
            }
        }
        // The login button needs both a day left and today's reward untaken.
        m_LoginAwardBtn.SetActive(nGotCount < nDayCount && !PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_BACK_LOGIN_GET));
        m_BonusBtn.SetActive(!PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_BACK_BONUS_GET));
        m_RechargeGotMark.SetActive(PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_BACK_RECHARGE_GET));
    }

    /// <summary>
    /// Asks for today's login reward: awardid is the day it is for, counting from 1.
    /// </summary>
    public void OnClickLoginAward()
    {
        if (PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_BACK_LOGIN_GET))
        {
            return;
        }
        // These checks repeat the button's conditions in UpdatePullBack, so no request is sent
        // when the button would be hidden.
        int nGotCount = PlayerCommonData.GetCommonData(COMMONDATA.CD_BACK_LOGIN_ID);
        if (nGotCount >= GetLoginDayCount())
        {
            return;
        }
        CG_ASK_BACK_LOGIN_AWARD_PAK pak = new CG_ASK_BACK_LOGIN_AWARD_PAK();
        // With 2 rewards taken, the request is for day 3.
        pak.data.awardid = nGotCount + 1;
        pak.SendPacket();
    }

    public void OnClickBonus()
    {
        if (PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_BACK_BONUS_GET))
        {
            return;
        }
        // The bonus request carries no data; the flag check above keeps it from being sent once
        // the bonus is taken.
        CG_ASK_BACK_AWARD_PAK pak = new CG_ASK_BACK_AWARD_PAK();
        pak.SendPacket();
    }
}
