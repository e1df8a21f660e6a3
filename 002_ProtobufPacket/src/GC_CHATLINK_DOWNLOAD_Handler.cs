using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;
using Games.Rank;
using Games.LogicObj;
using Games.SceneObj;
using Games.Chat;
using Games.Wings;
using GameProcedure = Games.Implement.GameProcedure;

public class GC_CHATLINK_DOWNLOAD_Handler
{
    public static void ReceivePacket(GC_CHATLINK_DOWNLOAD packet)
    {
        // Chat link downloads are handled entirely by ChatTool.
        ChatTool.HandleChatLinkDownload(packet);
    }
}
