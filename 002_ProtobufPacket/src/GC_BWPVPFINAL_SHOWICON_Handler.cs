/*
 * Accepts the show-icon packet for the big-world PvP final without reading it or changing any
 * client state.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;
using Games.LogicObj;

public class GC_BWPVPFINAL_SHOWICON_Handler
{
    public static void ReceivePacket(GC_BWPVPFINAL_SHOWICON packet)
    {

    }
}
