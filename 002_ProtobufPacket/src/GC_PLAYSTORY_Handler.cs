/*
 * Starts the story whose id the packet carries, passing null for both remaining arguments.
 */
using UnityEngine;
using Games.LogicObj;

public class GC_PLAYSTORY_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PLAYSTORY packet)
    {
        StoryPlayerController.PlayStory(packet.storyID, null, null);
    }
}
