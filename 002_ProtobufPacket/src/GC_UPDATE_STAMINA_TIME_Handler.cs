/*
 * Stores the stamina countdown on the main player. If there is no main player, the value is
 * dropped.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;

public class GC_UPDATE_STAMINA_TIME_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_STAMINA_TIME packet)
    {
        if(ObjManager.MainPlayer != null)
        {
            ObjManager.MainPlayer.StaminaCountDown = packet.RemainTime;
        }
    }
}
