/*
 * Passes the common flag reply straight to PlayerCommonData for handling.
 */
using UnityEngine;

public class GC_ASK_COMMONFLAG_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ASK_COMMONFLAG_RET packet)
    {
        PlayerCommonData.HandlePacket(packet);
    }
}
