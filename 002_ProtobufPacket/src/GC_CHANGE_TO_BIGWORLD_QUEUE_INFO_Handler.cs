using UnityEngine;
using ProtobufPacket;
using Games.Team;
using Games.Item;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;
using Games.Implement;
using Games.SceneObj;
using Games.Message;
using Games.Rank;
using Games.Relation;
using Games.Login;
using Games.Chat;
using Games.ZHuan;
using Games.Hotkey;
using Games.SceneEffect;
using Games.Char;
using Games.GameObj;
using Games.LogicObj;
using Games.Role;
using Games.Wings;
using GameProcedure = Games.Implement.GameProcedure;
using Games.MiniMap;

public class GC_CHANGE_TO_BIGWORLD_QUEUE_INFO_Handler 
{

    public static void ReceivePacket(ProtobufPacket.GC_CHANGE_TO_BIGWORLD_QUEUE_INFO packet)
    {
        if (TransportQueueInfo.Instance() != null)
        {
            // An open queue window is updated whatever the info type is. Type 0 only affects
            // whether a closed window gets opened.
            string str = StrDictionary.GetClientDictionaryString("#{8482}", packet.queueindex, packet.queuesize);            
            TransportQueueInfo.Instance().UpdateTransportQueueInfo(str);
        }
        else
        {
            //如果UI没打开
            if (packet.infotype == 0)
            {
                // When the window is closed, only info type 0 opens the queue tool. Other types
                // are dropped.
                TransportQueueInfo.ShowTransportQueueInfoTool(packet.queueindex, packet.queuesize);
            }
        }
    }
}
