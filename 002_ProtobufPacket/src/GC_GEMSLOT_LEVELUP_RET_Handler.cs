/*
 * Shows the gem-slot level-up window and, when the gem's level rose, a combat power gain. Nothing
 * runs if the window instance is absent.
 */
using Games.Table;

public class GC_GEMSLOT_LEVELUP_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GEMSLOT_LEVELUP_RET packet)
    {
        if (GemSlotLevelupWindow.Instance())
        {
            int equipslot = packet.equipslot;
            int index = packet.index;
            int level = packet.level;
            int prelevel = packet.prelevel;
            GemData gemData = GameManager.PlayerDataPool.GemData;
            int gemId = gemData.GetGemId(equipslot, index);
            GemSlotLevelupWindow.Instance().Show(gemId, packet.level, packet.equipslot, packet.index);
            Tab_GemAttr gemAttrByID = TableManager.GetGemAttrByID(gemId, 0);
            // The table level for gemId is compared with prelevel; only a higher level triggers
            // the power popup, totalling the current combat value plus this gem's combat value.
            if ((gemAttrByID != null) && (gemAttrByID.Level > prelevel))
            {
                int combatValue = GemData.GetGemAllCombatValue(gemData, equipslot, index);
                PowerUpLogic.InitPowerInfo(GameManager.PlayerDataPool.CombatValue + combatValue, combatValue);
            }
        }
    }
}
