using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;
using Games.Rank;
using Games.LogicObj;
using Games.SceneObj;
using Games.Wings;
using GameProcedure = Games.Implement.GameProcedure;


public class GC_CANCEL_INTERACT_Handler
{    
    public static void ReceivePacket(GC_CANCEL_INTERACT packet)
    {
        // Passes the member id list straight through. Any empty or missing list is left to
        // InteractData.
        InteractData.CancelInteract(packet.memberIDList);
    }

}
