/// <summary>
/// Acts only when the inviter name is empty: nData 0 clears the button's hide time, nData 1 sets it
/// to server time plus 130; other values change nothing.
/// </summary>
public class GC_GUILD_INFALL_INVITE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILD_INFALL_INVITE packet)
    {
        if (string.IsNullOrEmpty(packet.InviterName) && (FunctionButtonController.Instance() != null))
        {
            if (packet.nData == 0)
            {
                FunctionButtonController.Instance().hideInfallBtTime = 0;
            }
            else if (packet.nData == 1)
            {
                FunctionButtonController.Instance().hideInfallBtTime = GameManager.ServerAnsiTime + 130;
            }
        }
    }
}
