public class GC_RET_VIEWOTHERROLEINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_RET_VIEWOTHERROLEINFO packet)
    {
        // The view window opens (or stays open) and is filled from the packet in the callback.
        UIManager.ShowUI(UIInfo.ViewOtherPlayerRoot, new UIManager.OnOpenUIDelegate(GC_RET_VIEWOTHERROLEINFO_Handler.OnViewOtherPlayerOpen), packet);
    }

    public static void OnViewOtherPlayerOpen(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }
        if (null == OtherRoleViewController.Instance())
        {
            return;
        }
        OtherRoleViewController.Instance().Init_OtherPlayer(param as ProtobufPacket.GC_RET_VIEWOTHERROLEINFO);
    }
}
