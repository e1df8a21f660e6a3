/*
 * Hands the family activity result packet to FamilyActivityResultLogic.InitInfo.
 */
using Network;
using ProtobufPacket;
using UnityEngine;

public class GC_FAMILYACTIVITY_RESULT_Handler
{
    public static void ReceivePacket(GC_FAMILYACTIVITY_RESULT packet)
    {
        FamilyActivityResultLogic.InitInfo(packet);
    }
}
