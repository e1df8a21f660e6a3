/// <summary>
/// Turns recharge on in the open recharge window; with none, nothing happens.
/// </summary>
public class GC_RET_SHOWRECHARGE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_RET_SHOWRECHARGE packet)
    {
        if (RechargeWindow.Instance() != null)
        {
            RechargeWindow.Instance().SetRechargeOpen();
        }
    }
}
