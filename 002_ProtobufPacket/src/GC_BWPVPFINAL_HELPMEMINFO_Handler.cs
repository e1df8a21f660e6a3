/*
 * Caches the latest help-member packet in a public static field for other code to read. It then
 * shows the help view when in scene 704, and refreshes that view if it is active.
 */
using ProtobufPacket;

public class GC_BWPVPFINAL_HELPMEMINFO_Handler
{
    public static GC_BWPVPFINAL_HELPMEMINFO m_HelpInfoRet = null;
    static public void ReceivePacket(GC_BWPVPFINAL_HELPMEMINFO packet)
    {
        m_HelpInfoRet = packet;

        if (GameManager.RunningScene == 704)
        {
            BigWorldPvPFinalHelpViewBaseLogic.Show();
        }
        if (null != UIControllerBase<BigWorldPvPFinalHelpViewLogic>.Instance() &&
            UIControllerBase<BigWorldPvPFinalHelpViewLogic>.Instance().gameObject.activeInHierarchy)
        {
            UIControllerBase<BigWorldPvPFinalHelpViewLogic>.Instance().UpdateInfo();
        }
    }
}
