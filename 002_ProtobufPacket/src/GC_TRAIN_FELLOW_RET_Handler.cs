/*
 * Hands a training result to the pet training window. The result is ignored when the packet is
 * null or the window is closed.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_TRAIN_FELLOW_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TRAIN_FELLOW_RET packet)
    {
        if (packet == null)
            return;

        if (PetWindow_Train.Instance() != null)
            PetWindow_Train.Instance().HandleTrainPacket(packet);
    }
}
