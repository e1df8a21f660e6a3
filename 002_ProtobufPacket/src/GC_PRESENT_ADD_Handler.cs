/// <summary>
/// Notifies the present-friend window that a present was added, if the window instance exists.
/// </summary>
public class GC_PRESENT_ADD_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PRESENT_ADD packet)
    {
        if (PresentFriendWindow.Instance() != null)
        {
            PresentFriendWindow.Instance().HandlePresentAdd();
        }
    }
}
