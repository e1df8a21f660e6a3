/*
 * Routes copy scene member info by packet type. Type 0 stores the packet and opens the window,
 * type 2 stores it and refreshes an existing window, and type 1 closes the window. Any other type
 * is ignored.
 */
using ProtobufPacket;

public class GC_BWPVPFINAL_MEMINFOINCOPYSCENE_Handler
{
    static public void ReceivePacket(GC_BWPVPFINAL_MEMINFOINCOPYSCENE packet)
    {
        if (packet.type == 1)
        {
            UIManager.CloseUI(UIInfo.BWPvPCopyMemInfoRoot);
        }
        else if (packet.type == 2)
        {
            BigWorldPvPCopyMemInfoLogic.m_retInfo = packet;
            if( null != UIControllerBase<BigWorldPvPCopyMemInfoLogic>.Instance() )
            {
                UIControllerBase<BigWorldPvPCopyMemInfoLogic>.Instance().UpdateInfo();
            }
        }
        else if (packet.type == 0)
        {
            BigWorldPvPCopyMemInfoLogic.m_retInfo = packet;
            BigWorldPvPCopyMemInfoLogic.ShowWindows();
        }
    }
}
