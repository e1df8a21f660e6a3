/*
 * Passes member info to the PVP view's UpdateMember only while that view exists and is active in
 * the hierarchy; otherwise the packet is dropped.
 */
using ProtobufPacket;

public class GC_BWPVPFINAL_MEMINFOINVIEW_Handler
{
    static public void ReceivePacket(GC_BWPVPFINAL_MEMINFOINVIEW packet)
    {
        if (null != UIControllerBase<BigWorldPvPViewLogic>.Instance() &&
            UIControllerBase<BigWorldPvPViewLogic>.Instance().gameObject.activeInHierarchy)
        {
            UIControllerBase<BigWorldPvPViewLogic>.Instance().UpdateMember(packet);
        }
    }
}
