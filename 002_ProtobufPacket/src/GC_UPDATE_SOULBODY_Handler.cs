/*
 * Rebuilds one soul body entry from the server and tells the open soul body windows which index
 * changed.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_UPDATE_SOULBODY_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_SOULBODY packet)
    {
        if (packet == null)
            return;

        int soulBodyIndex = packet.index;
        // An index outside the array skips the rebuild, but the windows are still notified with
        // that index.
        if (soulBodyIndex >= 0 && soulBodyIndex < GameManager.PlayerDataPool.SoulBodyData.Length)
            GameManager.PlayerDataPool.SoulBodyData[soulBodyIndex].BuildFromProtoSoulBody(packet.soulbody);

        if (SoulBodyWindow_GuiJieRet.Instance() != null)
            SoulBodyWindow_GuiJieRet.Instance().HandleUpdateSoulBody(soulBodyIndex);

        if (SoulBodyController.Instance() != null)
            SoulBodyController.Instance().HandleUpdateSoulBody(soulBodyIndex);

    }
}
