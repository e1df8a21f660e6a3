/*
 * Asks the player, through an OK/Cancel box, whether to accept another player's mission request,
 * and sends the answer back. The box callbacks take no arguments, so the publisher guid, mission
 * id and mission name are held in static fields. Agree and Disagree read those fields, send the
 * reply, and then reset them to sentinel values. A second request that arrives before the first is
 * answered overwrites the fields, so whichever box is answered replies with the newest data.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_AID_PUBLISH_CONFIG_Handler
{
    static ulong m_PublisherGuid;
    static int m_MisID;
    static string m_MisName;
    public static void ReceivePacket(ProtobufPacket.GC_AID_PUBLISH_CONFIG packet)
    {
        // ulong.MaxValue and -1 are the same sentinels that CleanCacheInfo writes, so a packet
        // carrying either one is treated as empty.
        if (packet.guid == ulong.MaxValue ) return;
        if (packet.misID == -1) return;

        m_PublisherGuid = packet.guid;
        m_MisName = packet.misName;
        m_MisID = packet.misID;

        string text = StrDictionary.GetClientDictionaryString("#{5684}", packet.name, packet.misName);
        MessageBoxController.OpenOKCancelBox(text, string.Empty, Agree, Disagree);
    }

    private static void Agree()
    {
        CG_AID_PUBLISH_CONFIG_PAK packet = new CG_AID_PUBLISH_CONFIG_PAK();
        packet.data.ret = (int)EM_ORDERMIS_RET.ORDERMIS_AGREE;
        packet.data.misID = m_MisID;
        packet.data.guid = m_PublisherGuid;
        packet.data.misName = m_MisName;
        packet.SendPacket();
        CleanCacheInfo();
    }

    private static void Disagree()
    {
        CG_AID_PUBLISH_CONFIG_PAK packet = new CG_AID_PUBLISH_CONFIG_PAK();
        packet.data.ret = (int)EM_ORDERMIS_RET.ORDERMIS_DISAGREE;
        packet.data.misID = m_MisID;
        packet.data.guid = m_PublisherGuid;
        packet.data.misName = m_MisName;
        packet.SendPacket();
        CleanCacheInfo();
    }

    private static void CleanCacheInfo()
    {
        m_PublisherGuid = ulong.MaxValue;
        m_MisName = string.Empty;
        m_MisID = -1;
    }
}
