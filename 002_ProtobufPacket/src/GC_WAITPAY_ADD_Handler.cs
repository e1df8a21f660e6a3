/*
 * Calls HandlePresentAdd on the present-friend window when it is open. Otherwise the packet is
 * dropped.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_WAITPAY_ADD_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_WAITPAY_ADD packet)
    {
        if (PresentFriendWindow.Instance() != null)
            PresentFriendWindow.Instance().HandlePresentAdd();
    }
}
