/*
 * Asks the player, through an OK/Cancel box, whether to approve a responder joining a published
 * mission, and replies with the choice. Publisher guid, responder guid and mission id are cached
 * in static fields because the callbacks take no arguments. Agree and Disagree read those fields,
 * send the reply, and then reset them to sentinel values. A newer request overwrites the cache
 * before an older box is answered.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_AID_RESOPNSE_CONFIG_Handler
{
    static ulong m_PublisherGuid;
    static int m_MisID;
    static ulong m_ResponserGuid;
    public static void ReceivePacket(ProtobufPacket.GC_AID_RESOPNSE_CONFIG packet)
    {
        // A guid equal to ulong.MaxValue or a mission id of -1 matches the cleared state, so the
        // packet is dropped.
        if (packet.memguid == ulong.MaxValue || packet.guid == ulong.MaxValue) return;
        if (packet.misID == -1) return;

        m_PublisherGuid = packet.memguid;
        m_ResponserGuid = packet.guid;
        m_MisID = packet.misID;

        string text = StrDictionary.GetClientDictionaryString("#{5686}", packet.name, packet.memname, packet.misName);
        MessageBoxController.OpenOKCancelBox(text, string.Empty, Agree, Disagree);
    }

    private static void Agree()
    {
        CG_AID_RESOPNSE_CONFIG_PAK packet = new CG_AID_RESOPNSE_CONFIG_PAK();
        packet.data.ret = (int)EM_ORDERMIS_RET.ORDERMIS_AGREE;
        packet.data.misID = m_MisID;
        // In the reply, guid carries the responder and memguid the publisher, mirroring how
        // ReceivePacket filled the cache from the incoming packet.
        packet.data.guid = m_ResponserGuid;
        packet.data.memguid = m_PublisherGuid;
        packet.SendPacket();
        CleanCacheInfo();
    }

    private static void Disagree()
    {
        CG_AID_RESOPNSE_CONFIG_PAK packet = new CG_AID_RESOPNSE_CONFIG_PAK();
        packet.data.ret = (int)EM_ORDERMIS_RET.ORDERMIS_DISAGREE;
        packet.data.misID = m_MisID;
        packet.data.guid = m_ResponserGuid;
        packet.data.memguid = m_PublisherGuid;
        packet.SendPacket();
        CleanCacheInfo();
    }

    private static void CleanCacheInfo()
    {
        m_PublisherGuid = ulong.MaxValue;
        m_ResponserGuid = ulong.MaxValue;
        m_MisID = -1;
    }
}
