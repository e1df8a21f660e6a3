/*
 * Forwards a chat-link download packet to ChatTool.HandleChatLinkDownload, which does all of the
 * handling.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Chat;

public class GC_CHATLINK_DOWNLOAD_Handler
{
    public static void ReceivePacket(GC_CHATLINK_DOWNLOAD packet)
    {
        ChatTool.HandleChatLinkDownload(packet);
    }
}
