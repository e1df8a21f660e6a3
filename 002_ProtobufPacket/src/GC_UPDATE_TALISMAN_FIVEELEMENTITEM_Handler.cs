/*
 * Passes five-element item data to TalismanFVElement. If the panel is open, it then reinitialises
 * the panel for the talisman id in the packet.
 */
using UnityEngine;
using ProtobufPacket;


public class GC_UPDATE_TALISMAN_FIVEELEMENTITEM_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_TALISMAN_FIVEELEMENTITEM packet)
    {
        if (GameManager.PlayerDataPool.TalismanFVElement != null)
        {
            GameManager.PlayerDataPool.TalismanFVElement.HandleUpdateFVElementItemPacket(packet);
        }
        // The panel refresh runs even when TalismanFVElement is null.
        if (TalismanFVElementsLogic.Instance() != null)
            TalismanFVElementsLogic.Instance().InitPanelInfo(packet.talismanid);
    }

}
