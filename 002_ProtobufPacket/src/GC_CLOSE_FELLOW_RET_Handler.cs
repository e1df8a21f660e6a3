/*
 * Passes a fellow close result to PetWindow_Kiss.HandleCloseResultPacket when that window exists;
 * otherwise the packet is dropped.
 */
using Games.Item;
using Games.LogicObj;
using Games.Table;
using Games.GlobeDefine;
using UnityEngine;

public class GC_CLOSE_FELLOW_RET_Handler
{    
    public static void ReceivePacket(ProtobufPacket.GC_CLOSE_FELLOW_RET packet)
    {
        if (packet == null)
        { return; }

        if (PetWindow_Kiss.Instance() != null)
        {
            PetWindow_Kiss.Instance().HandleCloseResultPacket(packet);        
        }
    }
}
