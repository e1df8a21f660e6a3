/*
 * Shows the ten results of a ten-times daily draw in the draw window, if that window is open.
 */
using System.Collections.Generic;
using Network;
using ProtobufPacket;
using UnityEngine;

public class GC_DRAW_DAILYDRAWBONUS_TENTIMES_RET_Handler
{
    public static void ReceivePacket(GC_DRAW_DAILYDRAWBONUS_TENTIMES_RET packet)
    {
        // Any count other than exactly 10 drops the packet, so the copy loop below never reads
        // past the list.
        if (packet.bonusid.Count != 10)
        {
            return;
        }
        List<int> items = new List<int>(10);
        for (int i = 0; i < 10; ++i)
        {
            items.Add(packet.bonusid[i]);
        }
        if (DailyDrawWindow.Instance())
        {
            DailyDrawWindow.Instance().ShowTenTimesBonus(items);
        }
    }
}
