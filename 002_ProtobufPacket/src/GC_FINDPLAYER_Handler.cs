/// <summary>
/// Hands a find-player result to the GUI callback; dropped if no callback is registered.
/// </summary>
public class GC_FINDPLAYER_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FINDPLAYER packet)
    {
        if (GUIData.delPlayerFindResult != null)
        {
            GUIData.delPlayerFindResult(packet);
        }
    }
}
