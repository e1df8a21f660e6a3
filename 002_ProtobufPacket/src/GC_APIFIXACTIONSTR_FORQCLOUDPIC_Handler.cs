/*
 * Stores the server-sent action string in the player data pool, overwriting any earlier value.
 */
using Games.LogicObj;
using UnityEngine;

public class GC_APIFIXACTIONSTR_FORQCLOUDPIC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_APIFIXACTIONSTR_FORQCLOUDPIC packet)
    {
        GameManager.PlayerDataPool.ApiFixActionStr = packet.apiFixActionStr;
    }
}
