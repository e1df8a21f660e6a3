/*
 * Opens the rename dialog for the packet's name type, accepting only values 1 to 4 before casting
 * to the controller's enum.
 */
using UnityEngine;
public class GC_BEGIN_CHANGENAME_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_BEGIN_CHANGENAME packet)
    {
        if (packet == null)
        {
            return;
        }
        if (packet.nametype <= 0 || packet.nametype >= 5)
        {
            return;
        }

        ChangeNameController.ShowChangeName((ChangeNameController.ChangeNameType)packet.nametype);
    }
}
