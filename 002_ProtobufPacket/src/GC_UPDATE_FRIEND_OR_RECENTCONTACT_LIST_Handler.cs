/*
 * Forwards a friend or recent-contact list update to the main player. The update is dropped while
 * no main player exists.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;

public class GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_FRIEND_OR_RECENTCONTACT_LIST packet)
    {
        if (ObjManager.MainPlayer != null)
        {
            ObjManager.MainPlayer.DealWithUpdateSocial(packet);
        }
    }
}
