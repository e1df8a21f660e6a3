using System.Collections.Generic;
using Games.GlobeDefine;

/// <summary>
/// The red envelopes of the channel the grab window shows, keyed by envelope guid, and the
/// player's side of sending and grabbing them.
/// </summary>
/// <remarks>
/// No protocol message for listing, grabbing or sending channel envelopes was shipped (only the
/// festival send, CG_HONGBAO_FESTIVAL_SEND). The Ask* calls send the CG_HONGBAO_* requests
/// written here; GC_HONGBAO_LIST and GC_HONGBAO_UPDATE answer them.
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
        CG_HONGBAO_ASK_LIST_PAK packet = new CG_HONGBAO_ASK_LIST_PAK();
        packet.data.channel = (int)channel;
        packet.SendPacket();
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
        CG_HONGBAO_ROB_PAK packet = new CG_HONGBAO_ROB_PAK();
        packet.data.guid = hongBao.Guid;
        packet.data.channel = hongBao.Channel;
        packet.data.moneyType = hongBao.MoneyType;
        packet.SendPacket();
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
        CG_HONGBAO_SEND_PAK packet = new CG_HONGBAO_SEND_PAK();
        packet.data.desc = hongBao.Desc;
        packet.data.type = hongBao.Type;
        packet.data.channel = hongBao.Channel;
        packet.data.moneyType = hongBao.MoneyType;
        packet.data.money = hongBao.Money;
        packet.data.maxCount = hongBao.MaxCount;
        packet.SendPacket();
    }

    /// <summary>
    /// The envelopes of the channel asked for; the grab window is redrawn from them.
    /// </summary>
    public static void HandlePacket(ProtobufPacket.GC_HONGBAO_LIST packet)
    {
        if (packet.channel != (int)m_CurChannel)
        {
            return;
        }
        m_HongBaoMap.Clear();
        foreach (ProtobufPacket._HONGBAO data in packet.hongBao)
        {
            HongBao hongBao = BuildHongBao(data);
            m_HongBaoMap[hongBao.Guid] = hongBao;
        }
        if (null != HongBaoRobRoot.Instance())
        {
            HongBaoRobRoot.Instance().UpdateHongBaoRobList();
        }
    }

    /// <summary>
    /// One envelope after a grab: its row is redrawn and, once the player has grabbed it, its
    /// record shows what he got.
    /// </summary>
    public static void HandlePacket(ProtobufPacket.GC_HONGBAO_UPDATE packet)
    {
        if (null == packet.hongBao)
        {
            return;
        }
        HongBao hongBao = BuildHongBao(packet.hongBao);
        if (hongBao.Channel == (short)m_CurChannel)
        {
            m_HongBaoMap[hongBao.Guid] = hongBao;
        }
        if (null != HongBaoRobRoot.Instance())
        {
            HongBaoRobRoot.Instance().UpdateHongBaoItem(hongBao);
        }
        if (null != ObjManager.MainPlayer && hongBao.IsRobbedByPlayer(ObjManager.MainPlayer.GUID))
        {
            HongBaoTips.ShowTips(hongBao);
        }
    }

    private static HongBao BuildHongBao(ProtobufPacket._HONGBAO data)
    {
        HongBao hongBao = new HongBao();
        hongBao.Guid = data.guid;
        hongBao.SenderName = data.senderName;
        hongBao.Desc = data.desc;
        hongBao.Type = data.type;
        hongBao.Channel = (short)data.channel;
        hongBao.MoneyType = data.moneyType;
        hongBao.Money = data.money;
        hongBao.MaxCount = data.maxCount;
        for (int i = 0; i < data.robberGuid.Count && i < HongBao.MAX_ROBBER; i++)
        {
            hongBao.RobbersGuild[i] = data.robberGuid[i];
            hongBao.RobbersName[i] = i < data.robberName.Count ? data.robberName[i] : string.Empty;
            hongBao.RobbersMoney[i] = i < data.robberMoney.Count ? data.robberMoney[i] : 0;
        }
        return hongBao;
    }
}
