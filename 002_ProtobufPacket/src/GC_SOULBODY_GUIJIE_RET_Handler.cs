public class GC_SOULBODY_GUIJIE_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SOULBODY_GUIJIE_RET packet)
    {
        // The result window sent the request and shows the result while it is open.
        if (SoulBodyWindow_GuiJieRet.Instance() != null)
        {
            SoulBodyWindow_GuiJieRet.Instance().HandleGuiJieResult(packet);
        }
    }
}
