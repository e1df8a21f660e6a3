/*
 * Shows the player's place in the queue to transfer into the big world. If the queue window
 * exists, its text is rebuilt from dictionary entry #{8482} with the queue index and size. If it
 * does not exist, the tool opens only for infotype 0, and other types are dropped.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;
using Games.Chat;
using Games.LogicObj;

public class GC_CHANGE_TO_BIGWORLD_QUEUE_INFO_Handler 
{

    public static void ReceivePacket(ProtobufPacket.GC_CHANGE_TO_BIGWORLD_QUEUE_INFO packet)
    {
        if (TransportQueueInfo.Instance() != null)
        {
            string str = StrDictionary.GetClientDictionaryString("#{8482}", packet.queueindex, packet.queuesize);            
            TransportQueueInfo.Instance().UpdateTransportQueueInfo(str);
        }
        else
        {
            //如果UI没打开
            if (packet.infotype == 0)
            {
                TransportQueueInfo.ShowTransportQueueInfoTool(packet.queueindex, packet.queuesize);
            }
        }
    }
}
