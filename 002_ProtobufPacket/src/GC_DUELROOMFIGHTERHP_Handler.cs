/*
 * Updates a fighter's HP bar in the live duel view, only while that view exists.
 */
using Network;
using ProtobufPacket;
using UnityEngine;

public class GC_DUELROOMFIGHTERHP_Handler
{
    public static void ReceivePacket(GC_DUELROOMFIGHTERHP packet)
    {
        if (UIControllerBase<LiveShowDuelViewLogic>.Instance() != null)
        {
           // roleType 2 updates the answer side. Any other value, not just 1, updates the ask
           // side.
           if (packet.roleType == 2)
           {
              UIControllerBase<LiveShowDuelViewLogic>.Instance().UpdateAnswerPlayerHp(packet.FightPlayerMaxHp, packet.FightPlayerHp);
            }
           else
           {
              UIControllerBase<LiveShowDuelViewLogic>.Instance().UpdateAskPlayerHp(packet.FightPlayerMaxHp, packet.FightPlayerHp);
           }
        }

    }
}
