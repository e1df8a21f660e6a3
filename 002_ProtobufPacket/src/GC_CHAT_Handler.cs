/*
 * Passes each chat packet to ChatHistory.HandleChat with the second argument true.
 */
using UnityEngine;

public class GC_CHAT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_CHAT packet)
    {
        GameManager.PlayerDataPool.ChatHistory.HandleChat(packet, true); // GC_CHAT
    }
}
