using System.Collections.Generic;
using Games.GlobeDefine;

/// <summary>
/// The red envelopes of the channel the grab window shows, keyed by envelope guid, and the
/// player's side of sending and grabbing them.
/// </summary>
/// <remarks>
/// The first commit carries no protocol message for listing, grabbing or sending channel
/// envelopes (only the festival send, CG_HONGBAO_FESTIVAL_SEND). The Ask* calls therefore do the
/// client-side part only and log that the request cannot be sent.
/// </remarks>
public class HongBaoData
{
    private static Dictionary<ulong, HongBao> m_HongBaoMap = new Dictionary<ulong, HongBao>();
    private static CHANNEL m_CurChannel = CHANNEL.HONGBAO_CHANNEL_NONE;

    public static Dictionary<ulong, HongBao> HongBaoMap
    {
        get { return m_HongBaoMap; }
    }

    /// <summary>
    /// How much more of that money the player may grab today: the daily cap from the game config
    /// less what the player already grabbed (kept in the common data), never below 0.
    /// </summary>
    public static int GetCanRobMoney(MONEYTYPE moneyType)
    {
        int left;
        if (moneyType == MONEYTYPE.HONGBAO_MONEYTYPE_GCOIN)
        {
            left = GlobeVar._GameConfig.m_nHongBaoMaxRobGcoinDaily - PlayerCommonData.GetCommonData(COMMONDATA.CD_HONGBAO_GCOIN_ROB);
        }
        else
        {
            left = GlobeVar._GameConfig.m_nHongBaoMaxRobBindYuanBaoDaily - PlayerCommonData.GetCommonData(COMMONDATA.CD_HONGBAO_BINDYUANBAO_ROB);
        }
        return left > 0 ? left : 0;
    }

    /// <summary>
    /// Shows the envelopes of a channel. Switching channel forgets the envelopes of the other one.
    /// </summary>
    public static void AskUpdateHongBaoList(CHANNEL channel)
    {
        if (channel != m_CurChannel)
        {
            m_HongBaoMap.Clear();
            m_CurChannel = channel;
        }
        LogModule.WarningLog("HongBaoData.AskUpdateHongBaoList: no protocol message asks the server for the envelope list");
        if (null != HongBaoRobRoot.Instance())
        {
            HongBaoRobRoot.Instance().UpdateHongBaoRobList();
        }
    }

    /// <summary>
    /// Grabs an envelope. One already known to be empty, or already grabbed by the player, shows
    /// its record instead; so does any envelope once the player's daily cap is used up.
    /// </summary>
    public static void AskRobHongBao(HongBao hongBao)
    {
        if (null == hongBao || hongBao.Guid == ulong.MaxValue || null == ObjManager.MainPlayer)
        {
            return;
        }
        HongBao known;
        if (m_HongBaoMap.TryGetValue(hongBao.Guid, out known) && null != known)
        {
            if (known.GetRobberCount() >= known.MaxCount || known.IsRobbedByPlayer(ObjManager.MainPlayer.GUID)
                || GetCanRobMoney((MONEYTYPE)known.MoneyType) <= 0)
            {
                HongBaoTips.ShowTips(known);
                return;
            }
        }
        LogModule.WarningLog("HongBaoData.AskRobHongBao: no protocol message carries a grab request, envelope " + hongBao.Guid);
    }

    /// <summary>
    /// Sends an envelope; one without money, without grabbers or without a channel is refused.
    /// </summary>
    public static void AskSendHongBao(HongBao hongBao)
    {
        if (null == hongBao || hongBao.Money <= 0 || hongBao.MaxCount <= 0
            || hongBao.Channel <= (short)CHANNEL.HONGBAO_CHANNEL_NONE || hongBao.Channel >= (short)CHANNEL.HONGBAO_CHANNEL_MAX_COUT)
        {
            return;
        }
        LogModule.WarningLog("HongBaoData.AskSendHongBao: no protocol message carries a send request, channel " + hongBao.Channel);
    }
}
