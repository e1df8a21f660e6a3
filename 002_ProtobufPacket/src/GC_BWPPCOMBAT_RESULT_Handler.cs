/*
 * Shows the combat reward window with the packet's win flag, score, gain, experience, honour and
 * silver.
 */
using UnityEngine;

public class GC_BWPPCOMBAT_RESULT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_BWPPCOMBAT_RESULT packet)
    {
        BWPPRewardController.Show(packet.isWin, packet.nScore, packet.nAdd, packet.nExp, packet.nHonour, packet.nSilver);
    }
}
