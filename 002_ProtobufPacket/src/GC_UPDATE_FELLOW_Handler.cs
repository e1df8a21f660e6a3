/*
 * Rebuilds the fellow in a given pack slot from the server and decides how much pet UI to refresh.
 * The experience-only check runs before the rebuild, while the fellow still holds its old data. An
 * experience-only change refreshes just the base pet window. Any other change refreshes the fellow
 * list and invokes the click delegate, but only when the pet controller is open.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;

public class GC_UPDATE_FELLOW_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_FELLOW packet)
    {
        if (packet == null)
            return;
        int fellowPackIndex = packet.packindex;
        Fellow fellow = GameManager.PlayerDataPool.FellowPack.GetFellow(fellowPackIndex);

        if (fellow != null)
        {
            bool isBuildSameFellow = fellow.IsOnlyChangeExp(packet.fellow);
            fellow.BuildFromProtoFellow(packet.fellow);
            if (isBuildSameFellow)
            {
                if (PetWindow_Base.Instance() != null)
                    PetWindow_Base.Instance().UpdateData();
            }
            else
            {
                if (PetController.Instance() != null)
                {
                    PetController.Instance().UpdateFellowList();
                    if (PetController.delFellowClick != null)
                        PetController.delFellowClick();
                }
            }
        }
    }
}
