/*
 * Recomputes combat power after a gem is inlaid. The gem total for the packet's equip slot and
 * index is added to the current combat value and passed to PowerUpLogic.
 */
using Games.GlobeDefine;

public class GC_PUT_GEM_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PUT_GEM_RET packet)
    {
        if (packet == null)
        {
            return;
        }

        int dataId = packet.dataid;

        // 重新计算多镶嵌品质战斗力
        if (GameManager.PlayerDataPool != null)
        {
            int nNewGemAllCombatValue = GemData.GetGemAllCombatValue(GameManager.PlayerDataPool.GemData, packet.equipslot, packet.index);
            // For example, a combat value of 1000 and a gem total of 50 give InitPowerInfo(1050,
            // 50).
            PowerUpLogic.InitPowerInfo(GameManager.PlayerDataPool.CombatValue + nNewGemAllCombatValue, nNewGemAllCombatValue);
        }
    }
}
