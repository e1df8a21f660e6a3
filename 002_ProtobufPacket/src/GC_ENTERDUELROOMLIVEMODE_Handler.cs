/*
 * Opens the live-show share root for roleType 1 or the PK viewer frame for roleType 2. Other
 * values open nothing.
 */
using Network;
using ProtobufPacket;
using UnityEngine;

public class GC_ENTERDUELROOMLIVEMODE_Handler
{
    public static void ReceivePacket(GC_ENTERDUELROOMLIVEMODE packet)
    {
        if (packet.roleType == 1)
        {
            UIManager.ShowUI(UIInfo.LiveShowShareRoot, null);
        }
        else if (packet.roleType == 2)
        {
            UIManager.ShowUI(UIInfo.LiveShowPKViewerFrame, null);
        }
    }
}
