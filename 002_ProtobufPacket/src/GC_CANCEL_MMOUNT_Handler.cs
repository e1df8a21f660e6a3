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

public class GC_CANCEL_MMOUNT_Handler
{    
    /// <summary>
    /// Mount cancel notices are received and ignored.
    /// </summary>
    public static void ReceivePacket(GC_CANCEL_MMOUNT packet)
    {

    }
}
