/*
 * Receives personal offline chat packets, but the body is empty, so nothing happens.
 */
using UnityEngine;

public class GC_OFFLINE_CHAT_PERSONAL_Handler{
    public static void ReceivePacket(ProtobufPacket.GC_OFFLINE_CHAT_PERSONAL packet){
    }
}
