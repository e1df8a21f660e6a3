/*
 * Hands the power-up list packet to BePowerData to show the power increase.
 */
using Games.GlobeDefine;

public class GC_POWERUP_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_POWERUP_LIST packet)
    {
        // 显示战斗力上升界面
        BePowerData.ShowBePowerWithData(packet);
    }
}
