/*
 * Handles the server's reply to dismissing a fellow. On success, the fellow with the given guid is
 * marked as not called and the pet UI is refreshed. A failed reply, a missing pack or an unknown
 * guid changes nothing.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_UNCALL_FELLOW_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UNCALL_FELLOW_RET packet)
    {
        if (packet == null)
            return;
        bool result = packet.success;
        ulong guid = packet.guid;

        if (result == true)
        {
            FellowPack fellowPack = GameManager.PlayerDataPool.FellowPack;
            if (fellowPack != null)
            {
                Fellow fellow = fellowPack.GetFellowByGuid(guid);
                if (fellow != null)
                {
                    fellow.Called = false;
                    // The click delegate is invoked whether or not the pet controller is open.
                    if (PetController.delFellowClick != null)
                        PetController.delFellowClick();
                    if (PetController.Instance() != null)
                        PetController.Instance().UpdateFellowList();
                }
            }
        }
    }
}
