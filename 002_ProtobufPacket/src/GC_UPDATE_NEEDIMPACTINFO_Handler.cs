/*
 * Updates the main player's impact list from the server, then refreshes the impact icons, the
 * debuff signs and, when it is visible, the relive panel.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;

public class GC_UPDATE_NEEDIMPACTINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_NEEDIMPACTINFO packet)
    {
        if (GameManager.PlayerDataPool != null)
        {
            // The list is cleared before any impact is applied. With impactId 0 or below, the
            // packet can only clear the list.
            if (packet.has_isClean && packet.isClean)
                GameManager.PlayerDataPool.ImpactInfoList.Clear();
            if (packet.impactId > 0)
            {
                GameManager.PlayerDataPool.UpdateMainPlayerImpactInfo(packet);
            }
        }

        // These UI refreshes run even when the data pool is null.
        if (PlayerFrameController.Instance() != null)
            PlayerFrameController.Instance().UpdateImpactIconShow();

        if (DebuffSignController.Instance() != null)
            DebuffSignController.Instance().UpdateDebuffSign();
        if (ReliveController.Instance() != null && ReliveController.Instance().gameObject.activeInHierarchy)
            ReliveController.Instance().UpdateImpactReliveInfo();
    }
}
